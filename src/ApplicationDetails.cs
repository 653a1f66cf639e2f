using System;
using System.Reflection;

namespace Fentanor.Common
{
    /// <summary>
    /// Provides properties to retrieve assembly details like product version
    /// </summary>
    public class ApplicationDetails
    {
        #region Private Fields

        /// <summary>
        /// Each field is written only by its own getter, so it keeps the last value read. An empty
        /// string is returned when the entry assembly is null before any successful read.
        /// </summary>
        private static string companyName = string.Empty;
        private static string productVersion = string.Empty;
        private static string productName = string.Empty;
        private static string copyRightsDetail = string.Empty;
        private static string productTitle = string.Empty;
        private static string productDescription = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Get the company name
        /// </summary>
        public static string CompanyName
        {
            get
            {
                // The entry assembly can be null, so check it before use
                Assembly entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    // Passing false skips inherited attributes. Only the first element is used, so
                    // if several company attributes existed the others would be ignored.
                    object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

                    // An empty array means the attribute is absent. The field then keeps its
                    // earlier value rather than being cleared.
                    if (!(attributes == null || attributes.Length <= 0))
                    {
                        companyName = ((AssemblyCompanyAttribute)attributes[0]).Company;
                    }

                    // Turns a null Company value into the empty string, so callers never receive
                    // null from this property.
                    if (string.IsNullOrEmpty(companyName))
                    {
                        companyName = string.Empty;
                    }
                }

                // Reached even when no entry assembly exists, in which case the cached or initial
                // empty value is returned.
                return companyName;
            }
        }

        public static string ProductVersion
        {
            get
            {
                // The entry assembly can be null, so check it before use
                Assembly entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    // Same lookup pattern as the other properties, but a missing or empty result
                    // has a real fallback below instead of an empty string.
                    object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyVersionAttribute), false);

                    if (!(attributes == null || attributes.Length <= 0))
                    {
                        productVersion = ((AssemblyVersionAttribute)attributes[0]).Version;
                    }

                    if (string.IsNullOrEmpty(productVersion))
                    {
                        productVersion = entryAssembly.GetName().Version.ToString();
                    }
                }

                // Can still be the empty string if there has never been an entry assembly to read
                // from.
                return productVersion;
            }
        }

        /// <summary>
        /// Gets the Product name
        /// </summary>
        public static string ProductName
        {
            get
            {
                // The entry assembly can be null, so check it before use
                Assembly entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);

                    if (!(attributes == null || attributes.Length <= 0))
                    {
                        // Copies the Product value of the first AssemblyProductAttribute found.
                        productName = ((AssemblyProductAttribute)attributes[0]).Product;
                    }

                    if (string.IsNullOrEmpty(productName))
                    {
                        // A null Product becomes the empty string, matching the other text
                        // properties.
                        productName = string.Empty;
                    }
                }
                return productName;
            }
        }

        /// <summary>
        /// Gets the Copyrights Detail
        /// </summary>
        public static string CopyRightsDetail
        {
            get
            {
                // The entry assembly can be null, so check it before use
                Assembly entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

                    if (!(attributes == null || attributes.Length <= 0))
                    {
                        copyRightsDetail = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
                    }

                    if (string.IsNullOrEmpty(copyRightsDetail))
                    {
                        copyRightsDetail = string.Empty;
                    }
                }
                return copyRightsDetail;
            }
        }

        /// <summary>
        /// Gets the Product Title
        /// </summary>
        public static string ProductTitle
        {
            get
            {
                // The entry assembly can be null, so check it before use
                Assembly entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

                    if (!(attributes == null || attributes.Length <= 0))
                    {
                        // The title comes from AssemblyTitleAttribute, which is separate from the
                        // product name above. The two can differ.
                        productTitle = ((AssemblyTitleAttribute)attributes[0]).Title;
                    }

                    if (string.IsNullOrEmpty(productTitle))
                    {
                        productTitle = string.Empty;
                    }
                }
                return productTitle;
            }
        }

        /// <summary>
        /// Gets the Product Description
        /// </summary>
        public static string ProductDescription
        {
            get
            {
                // The entry assembly can be null, so check it before use
                Assembly entryAssembly = Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);

                    if (!(attributes == null || attributes.Length <= 0))
                    {
                        // The description is taken from the first AssemblyDescriptionAttribute, if
                        // one is present.
                        productDescription = ((AssemblyDescriptionAttribute)attributes[0]).Description;
                    }

                    if (string.IsNullOrEmpty(productDescription))
                    {
                        productDescription = string.Empty;
                    }
                }
                // Like every getter here, this returns the shared cached field rather than a
                // local, so repeated calls with no entry assembly return the same stored value.
                return productDescription;
            }
        }
        #endregion
    }
}
