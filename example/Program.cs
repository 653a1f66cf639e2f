using System;

namespace Fentanor.Common.Example
{
    /// <summary>
    /// Prints the details that ApplicationDetails reads from this program, the entry assembly
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Writes each property on its own line, labelled with its name
        /// </summary>
        public static void Main()
        {
            Console.WriteLine("CompanyName: " + ApplicationDetails.CompanyName);
            Console.WriteLine("ProductVersion: " + ApplicationDetails.ProductVersion);
            Console.WriteLine("ProductName: " + ApplicationDetails.ProductName);
            Console.WriteLine("CopyRightsDetail: " + ApplicationDetails.CopyRightsDetail);
            Console.WriteLine("ProductTitle: " + ApplicationDetails.ProductTitle);
            Console.WriteLine("ProductDescription: " + ApplicationDetails.ProductDescription);
        }
    }
}
