CREATE TABLE Customers (CustomerId int, Name varchar(40), City nvarchar(30), Active bit);
INSERT INTO Customers VALUES (1, 'Ann Lee', 'Oslo', 1);
INSERT INTO Customers VALUES (2, 'Bob Stone', 'Paris', 0);
INSERT INTO Customers VALUES (3, 'Cy Young', 'Oslo', 1);

CREATE TABLE Orders (OrderId int, CustomerId int, Customer varchar(40), Placed datetime, Paid bit, Total money, Scan image);
INSERT INTO Orders VALUES (10, 1, 'Ann Lee', '2024-03-01 00:00:00', 1, 25, NULL);
INSERT INTO Orders VALUES (11, 1, 'Ann Lee', '2024-03-02 00:00:00', 0, 40.5, NULL);
INSERT INTO Orders VALUES (12, 3, 'Cy Young', '2024-03-01 00:00:00', 1, 12, NULL);
