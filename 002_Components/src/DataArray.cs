using System;
using System.Data;

namespace Components
{
	/// <summary>
	/// This class is an extension to the standard functionality of the DataSet class
	/// </summary>
	public class DataArray
	{
		/// <summary>
		/// This static function will convert an array of objects to a DataSet
		/// </summary>
		/// <param name="sourceArray">Source array to be converted</param>
		/// <returns>A DataSet containing the contents of the array</returns>
		public static DataSet ToDataSet(object[] sourceArray)
		{
			// Temp vars
			int i;
			DataSet retSet;
			Type currentType;

			// Find out what type the array is of, returns an object which represents the base type
			currentType = sourceArray.GetType().GetElementType();				
	
			// Create a tempory column using our type
            System.Data.DataColumn arrayColumn = new System.Data.DataColumn();
			// Uses the array's runtime element type, so a string[] passed in gives a string
			// column, not an object column.
			arrayColumn.DataType = currentType;

			// Create a tempory table and add the column to the table
            System.Data.DataTable arrayTable = new System.Data.DataTable();
			// The column has no name, so DataTable names it "Column1". A null array throws before
			// this point. An empty array yields one column and no rows.
			arrayTable.Columns.Add(arrayColumn);
        
			// Now for each row in our table, add a row for the datatable and assign the row's array element 
			// to the data table data array
			for(i = 0; i < sourceArray.Length; i++)
			{
				// Add a tempory row to the array
				arrayTable.Rows.Add(new object[] { sourceArray.GetValue (i)});
			}
			
			// Create a new DataSet and return it to the caller
			retSet = new DataSet();
			retSet.Tables.Add(arrayTable);
			return retSet;
		}

		/// <summary>
		/// 2D Array Override
		/// </summary>
		/// <param name="sourceArray">The 2-dim array to convert to a dataser.</param>
		/// <returns>DataSet</returns>
		public static DataSet ToDataSet(object[,] sourceArray)
		{
			// Temp vars
			int rowCount;
			int columnCount;
			int i;
			int w;
			DataSet retSet;
			Type currentType;

			// Find out what type the array is of, returns an object which represents the base type
			currentType = sourceArray.GetType().GetElementType();
	
			// Get the row count and column count as ints for looping later
			rowCount = sourceArray.GetLength(0);
			// The first dimension gives rows and the second gives columns, so [3,2] gives 3 rows
			// of 2 columns.
			columnCount = sourceArray.GetLength(1);

			// Create a tempory table: it will contain ALL of our rows, and allows for as many columns as necessary
            System.Data.DataTable arrayTable = new System.Data.DataTable();

			// All columns share the single element type, and columns are named "Column1",
			// "Column2" and so on.
			System.Data.DataColumn []arrayColumn = new System.Data.DataColumn[columnCount];

			// Create the columns
			for(i = 0; i < columnCount; i++)
			{
				arrayColumn[i] = new System.Data.DataColumn();

				// Set the column's type' to the base type
				arrayColumn[i].DataType = currentType;
			}

			// Add the columns
			arrayTable.Columns.AddRange(arrayColumn);
        
			// Poulate the table
			for(i = 0; i < rowCount; i ++)
			{
				// Create an object array for storing the are row
				object[] dataRow = new object[columnCount];

				// Populate the row
				for(w = 0; w < columnCount; w++)
					dataRow[w] = sourceArray.GetValue(i, w);

				// Add it to the table
				arrayTable.Rows.Add(dataRow);
			}

			// Create a new DataSet and return it to the caller
			retSet = new DataSet();
			retSet.Tables.Add(arrayTable);
			return retSet;
		}

		/// <summary>
		/// 3d array Override
		/// </summary>
		/// <param name="sourceArray">The 3-dim array to convert to a dataSet.</param>
		/// <returns>DataSet</returns>
		public static DataSet ToDataSet(object[,,] sourceArray)
		{
			// Temp vars
			int tableCount;
			int rowCount;
			int columnCount;
			int i;
			int w;
			int x;
			DataSet retSet;
			Type currentType;
            System.Data.DataTable arrayTable;

			// Find out what type the array is of, returns an object which represents the base type
			currentType = sourceArray.GetType().GetElementType();

			// Get the count of every array (table, row then column)
			tableCount = sourceArray.GetLength(0);
			// The first dimension gives separate tables, so [2,3,4] gives 2 tables of 3 rows and 4
			// columns each. A zero first length returns a DataSet with no tables.
			rowCount = sourceArray.GetLength(1);
			columnCount = sourceArray.GetLength(2);
			
			// Create the return DataSet
			retSet = new DataSet();

			// Now start populating
			for(i = 0; i < tableCount; i++)
			{
				// Create a new table
				arrayTable = new System.Data.DataTable();

				// Create the columns
                System.Data.DataColumn [] arrayColumn = new System.Data.DataColumn[columnCount];
			
				// Create the columns
				for(w = 0; w < columnCount; w++)
				{
					// Fresh columns are built for every table, because a DataColumn can belong to
					// only one table.
					arrayColumn[w] = new System.Data.DataColumn();

					// Set the column's type' to the base type
					arrayColumn[w].DataType = currentType;
				}

				// Add the columns to the table
				arrayTable.Columns.AddRange(arrayColumn);
        
				// Poulate the table
				for(w = 0; w < rowCount; w ++)
				{
					// Create an object array for storing the are row
					object[] dataRow = new object[columnCount];

					// Populate the row
					for(x = 0; x < columnCount; x++)
						dataRow[x] = sourceArray.GetValue(i, w, x);

					// Add it to the table
					arrayTable.Rows.Add(dataRow);
				}

				// Add the table to the DataSet
				retSet.Tables.Add(arrayTable);
			}

			// Return the DataSet
			return retSet;
		}
	}
}
