using System;
using System.Reflection;
using Xunit;

namespace Fentanor.Common.Tests
{
    /// <summary>
    /// Tests of ApplicationDetails, with the test assembly as the entry assembly
    /// </summary>
    public class ApplicationDetailsTests : IDisposable
    {
        /// <summary>
        /// The test host's entry assembly, which the host itself reads again after the tests
        /// </summary>
        private readonly Assembly hostAssembly = Assembly.GetEntryAssembly();

        /// <summary>
        /// Makes the test assembly, whose details the test project sets, the entry assembly
        /// </summary>
        public ApplicationDetailsTests()
        {
            Assembly.SetEntryAssembly(typeof(ApplicationDetailsTests).Assembly);
        }

        /// <summary>
        /// Gives the test host its own entry assembly back
        /// </summary>
        public void Dispose()
        {
            Assembly.SetEntryAssembly(hostAssembly);
        }

        /// <summary>
        /// Each property reports the entry assembly's details, and "" for an absent attribute
        /// </summary>
        [Fact]
        public void PropertiesReadTheEntryAssemblyDetails()
        {
            Assert.Equal("Test Company", ApplicationDetails.CompanyName);
            Assert.Equal("1.2.3.0", ApplicationDetails.ProductVersion);
            Assert.Equal("Test Product", ApplicationDetails.ProductName);
            Assert.Equal("Copyright (c) Test Company", ApplicationDetails.CopyRightsDetail);
            Assert.Equal("Test Title", ApplicationDetails.ProductTitle);
            Assert.Equal(string.Empty, ApplicationDetails.ProductDescription);
        }

        /// <summary>
        /// With no entry assembly, each property returns the last value it found
        /// </summary>
        [Fact]
        public void PropertiesKeepTheLastValueWithNoEntryAssembly()
        {
            string[] found = ReadAll();

            Assembly.SetEntryAssembly(null);

            Assert.Equal(found, ReadAll());
        }

        /// <summary>
        /// Reads the six properties in their order in ApplicationDetails
        /// </summary>
        private static string[] ReadAll()
        {
            return new[]
            {
                ApplicationDetails.CompanyName, ApplicationDetails.ProductVersion, ApplicationDetails.ProductName,
                ApplicationDetails.CopyRightsDetail, ApplicationDetails.ProductTitle, ApplicationDetails.ProductDescription
            };
        }
    }
}
