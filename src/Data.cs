/*
 * Runs SQLite reads and updates for task, employee and warning tables through static helpers that
 * all share one static ConnectionString. Query opens a new connection per call, binds the
 * arguments and returns a loaded DataTable. Execute reuses Query to count the rows an update
 * changed.
 */
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace Data;

public class dbBase
{
    public static string ConnectionString;

    protected static DataTable Query(string sql, params object[] values)
    {
        using var connection = new SqliteConnection(ConnectionString);
        connection.Open();
        using var command = new SqliteCommand(sql, connection);
        for (int i = 0; i < values.Length; i++)
        {
            // Arguments bind by number as ?1, ?2 and so on, and null becomes DBNull. The SQL can
            // therefore use placeholders in any order, as UpdateTaskManagementName does by putting
            // its id in ?1.
            command.Parameters.AddWithValue("?" + (i + 1), values[i] ?? DBNull.Value);
        }
        var table = new DataTable();
        table.Load(command.ExecuteReader());
        return table;
    }

    protected static int Execute(string sql, params object[] values)
    {
        // RETURNING 1 makes SQLite emit one row per changed row, so the row count is the number
        // affected. The SQL must be a single statement that can take that clause at its end.
        return Query(sql + " RETURNING 1", values).Rows.Count;
    }
}

public class dbTaskManagement : dbBase
{
    public static int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
    {
        return Execute("UPDATE TaskManagement SET Name = ?2, IdEmployees = ?3 WHERE Id = ?1", idTaskManagement, name, idEmployees);
    }

    public static int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
    {
        // date() drops the time part, so every task created at any time on that calendar day
        // matches.
        return Execute("UPDATE TaskManagement SET Active = ?1 WHERE date(CreatedAt) = date(?2)", active, date);
    }

    public static DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
    {
        return Query("SELECT * FROM TaskEmployeesHours WHERE IdEmployees = ?1 AND EndDate IS NULL", idEmployees);
    }

    public static DataTable GetTaskEmployeesHours(string idTaskManagement)
    {
        // Seconds divided by 3600.0 give fractional hours: 08:00 to 10:30 is 9000 / 3600 = 2.5.
        // Rows with a machine are left out, and open rows add NULL, which SUM skips.
        return Query("SELECT IdEmployees, SUM(unixepoch(EndDate) - unixepoch(StartDate)) / 3600.0 AS Hours FROM TaskEmployeesHours WHERE IdTaskManagement = ?1 AND IdMachines IS NULL GROUP BY IdEmployees", idTaskManagement);
    }
}

public class dbEmployees : dbBase
{
    public static int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
    {
        return Execute("UPDATE EmployeesParameters SET Value = ?3 WHERE IdEmployees = ?1 AND Name = ?2", idEmployees, parameterName, value);
    }
}

public class dbWarnings : dbBase
{
    public static int UpdateWarningsDocumentsEmployeesDownload(string id)
    {
        return Execute("UPDATE WarningsDocumentsEmployees SET Download = 1 WHERE Id = ?1", id);
    }

    public static int UpdateWarningsDocumentsEmployeesReaded(string id)
    {
        return Execute("UPDATE WarningsDocumentsEmployees SET Readed = 1 WHERE Id = ?1", id);
    }

    public static DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
    {
        return Query("SELECT * FROM WarningsDocumentsEmployees WHERE IdWarningsDocuments = ?1 AND IdEmployees = ?2", idWarningsDocuments, idEmployees);
    }

    public static DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
    {
        // Wrapping each list in commas makes LIKE match only whole ids: ',17,8,' matches '%,17,%'
        // but not '%,7,%'.
        return Query("SELECT * FROM WarningsDocumentsEmployees WHERE ',' || ?1 || ',' LIKE '%,' || IdWarnings || ',%' AND ',' || ?2 || ',' LIKE '%,' || IdEmployees || ',%' AND CreatedAt BETWEEN ?3 AND ?4", listIdWarnings, listIdEmployees, startDate, endDate);
    }
}
