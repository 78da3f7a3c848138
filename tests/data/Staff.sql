CREATE TABLE Employees (EmployeeId int, Name nvarchar(50), Hired datetime);
INSERT INTO Employees VALUES (1, 'Dee Park', '2020-01-15 00:00:00');

CREATE TABLE [Pay Grades] (Grade int, Name nvarchar(20));
INSERT INTO [Pay Grades] VALUES (1, 'Junior');
