// Stand-in for the Windows-only Microsoft ACE OLE DB provider: reads the workbook with ExcelDataReader.
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string dataSource;
        internal byte[] Workbook;

        public OleDbConnection(string connectionString)
        {
            dataSource = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        public void Open()
        {
            Workbook = File.ReadAllBytes(dataSource);
        }

        public void Close()
        {
            Workbook = null;
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string sheet;
        private readonly OleDbConnection connection;

        /// <summary>
        /// Only the sheet name in brackets is used; OleDb would run the whole query.
        /// </summary>
        public OleDbDataAdapter(string selectCommand, OleDbConnection connection)
        {
            // SELECT * FROM [Name$]
            sheet = selectCommand.Substring(selectCommand.IndexOf('[') + 1).TrimEnd(']', '$');
            this.connection = connection;
        }

        /// <summary>
        /// Unlike OleDb, Fill does not open the connection itself, so Open must run first.
        /// </summary>
        public void Fill(DataTable table)
        {
            using (var reader = ExcelReaderFactory.CreateReader(new MemoryStream(connection.Workbook)))
            {
                while (reader.Name != sheet)
                    if (!reader.NextResult())
                        throw new InvalidOperationException("No sheet named " + sheet);

                // The first row holds the column names (HDR=YES).
                if (reader.Read())
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(Convert.ToString(reader.GetValue(i)));
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.GetValue(i);
                    table.Rows.Add(values);
                }
            }
        }
    }
}
