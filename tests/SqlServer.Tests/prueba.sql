-- Test schema for the SQL Server stand-in (MariaDB).
CREATE TABLE Cliente (
    Id INT PRIMARY KEY, Codigo BIGINT, Activo TINYINT(1), Saldo DECIMAL(12,2), Tasa DOUBLE,
    Alta DATETIME, Nombre VARCHAR(100), Firma VARBINARY(100)
);
INSERT INTO Cliente VALUES
    (1, 9000000001, 1, 1500.25, 0.19, '2024-03-01 10:30:00', 'Ana Pérez', x'0A0B'),
    (2, 9000000002, 0, -20.50, 0.05, '2024-03-02 08:00:00', 'Luis Gómez', NULL),
    (3, 9000000003, 1, 0.00, 0, '2024-03-03 09:15:00', 'Marta Ruiz', x'FF');

DELIMITER //
CREATE PROCEDURE Sp_ClienteSaldo(IN desde INT, OUT total DECIMAL(12,2), INOUT veces INT)
BEGIN
    SELECT SUM(Saldo) INTO total FROM Cliente WHERE Id >= desde;
    SET veces = veces + 1;
    SELECT Id, Nombre FROM Cliente WHERE Id >= desde ORDER BY Id;
    SELECT COUNT(*) AS Cuantos FROM Cliente WHERE Id >= desde;
END //
DELIMITER ;
