CREATE TABLE TaskManagement (Id INTEGER PRIMARY KEY, Name, IdEmployees, Active, CreatedAt);
CREATE TABLE TaskEmployeesHours (Id INTEGER PRIMARY KEY, IdTaskManagement INTEGER, IdEmployees INTEGER, IdMachines, StartDate, EndDate);
CREATE TABLE EmployeesParameters (IdEmployees INTEGER, Name, Value);
CREATE TABLE WarningsDocumentsEmployees (Id INTEGER PRIMARY KEY, IdWarnings INTEGER, IdWarningsDocuments INTEGER, IdEmployees INTEGER, Download, Readed, CreatedAt);
