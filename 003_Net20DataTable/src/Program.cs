/*
 * Loads chosen product columns from a SQL Server database into an in-memory DataTable, then
 * filters those rows with LINQ after the connection is closed and prints each match.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Net20DataTable
{
    class Program
    {
        static void Main(string[] args)
        {
            DataTable productsDataTable = null;

            using (SqlConnection connection = new SqlConnection("data source=.;database=AdventureWorks;integrated security=SSPI"))
            {
                var dataAdapter = new SqlDataAdapter("Select ProductId,Name,ListPrice,Class,SellStartDate,ProductSubCategoryId From Production.Product", connection);
                productsDataTable = new DataTable("Products");
                // Fill opens and closes the connection itself, so the filled table remains usable
                // after the connection is disposed.
                dataAdapter.Fill(productsDataTable);
            }

            // Comparing the ToString text selects subcategory 4; rows with a null subcategory hold
            // DBNull, whose text is empty, so they never match.
            var query = from row in productsDataTable.AsEnumerable()
                        where row["ProductSubCategoryId"].ToString() == "4"
                        select new
                                   {
                                       productId = Convert.ToInt32(row["ProductId"]),
                                       productName = row["Name"].ToString(),
                                       price = Convert.ToDouble(row["ListPrice"])
                                   };

            // An anonymous type's ToString lists each property name with its value.
            foreach (var product in query) Console.WriteLine(product.ToString());
        }
    }
}
