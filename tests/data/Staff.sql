CREATE TABLE Employees (EmployeeId int, Name nvarchar(50), Hired datetime);
INSERT INTO Employees VALUES (1, 'Dee Park', '2020-01-15 00:00:00');
