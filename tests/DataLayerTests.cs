/*
 * Seeds a temporary SQLite file with the schema and sample rows, then calls each data-layer method
 * and checks its row counts and values against that seed.
 */
#:package xunit.v3@3.2.2
#:project ../src/DataLayer.csproj
using Xunit;

/// <summary>
/// Deriving from dbBase gives the test the protected Query and the shared ConnectionString.
/// </summary>
public class DataLayerCalls : Data.dbBase
{
    [Fact]
    public void EachCallWorksOnSqlite()
    {
        ConnectionString = "Data Source=" + Path.GetTempFileName();
        Query(File.ReadAllText("schema.sql") + @"
INSERT INTO TaskManagement VALUES (1,'A',2,1,'2026-12-13 08:00'),(2,'B',2,1,'2026-12-14 00:00');
INSERT INTO TaskEmployeesHours VALUES (1,1,3,NULL,'2026-12-13 08:00','2026-12-13 10:30'),
(2,1,3,9,'2026-12-13 08:00','2026-12-13 20:00'),(3,1,3,9,'2026-12-13 20:00',NULL);
INSERT INTO EmployeesParameters VALUES (3,'Lang','en');
INSERT INTO WarningsDocumentsEmployees VALUES (1,7,5,3,1,1,'2026-12-13 09:00'),(2,17,5,3,1,1,'2026-12-13 09:00'),
(3,8,6,3,0,0,'2026-12-20 09:00');");
        var dataLayer = new DataLayer.DataLayer();
        var day = new DateTime(2026, 12, 13);

        Assert.Equal(1, dataLayer.UpdateTaskManagementName("1", "New", "3"));
        // A null id binds as DBNull, and Id = NULL matches no row, so no row is updated.
        Assert.Equal(0, dataLayer.UpdateTaskManagementName(null, "New", "3"));
        Assert.Equal(1, dataLayer.UpdateTaskManagementActiveByCreatedAt(false, day));
        // Only one seeded hours row has no EndDate.
        Assert.Single(dataLayer.GetEmployeesOrMachinesRunningByEmployeeToClose("3").Rows);
        // Only the first hours row has no machine, and it spans two and a half hours.
        Assert.Equal(2.5, dataLayer.GetTaskEmployeesHours("1").Rows[0]["Hours"]);
        Assert.Equal(1, dataLayer.UpdateEmployeeParameter("3", "Lang", "es"));
        dataLayer.UpdateWarningsDocumentsEmployeesDownload("3");
        dataLayer.UpdateWarningsDocumentsEmployeesReaded("3");
        Assert.Single(dataLayer.GetWarningsDocumentsEmployees("6", "3").Select("Download = 1 AND Readed = 1"));
        // The row created a week later falls outside the one-day BETWEEN window.
        Assert.Single(dataLayer.GetWarningsDocumentsEmployeesByWarnings("17,8", "3", day, day.AddDays(1)).Rows);
    }
}
