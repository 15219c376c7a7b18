-- The first doctor's views, that 035's database creation adds after its creation script
-- (CreateViewsScriptForZero, CreateViewsScript(1)); the SQL Server stand-in's own start runs them
-- after MedicalCabinet.sql.

-- Bills of billing index 0: Doctor.GetSqlTableName always suffixes the bills and bill items
-- tables with their index; the database manager makes the "_0" views over Bills and BillItems
-- (tablesForViewsForZero), and BillingDatabase also reads the base tables by name.
-- Columns it reads as set but its inserts leave out (ClienteConCF, sospeso, totaleSospeso)
-- and DoctorIndex, which it never writes, take defaults; an item's totaleIvato is computed.
CREATE VIEW Bills_0 AS SELECT * FROM Bills WHERE DoctorIndex = 0
GO
CREATE VIEW BillItems_0 AS SELECT * FROM BillItems WHERE DoctorIndex = 0
GO

-- The first doctor's views, as the database manager makes them with a new database (DoctorIndex 1;
-- the shared ones also show DoctorIndex 0).
CREATE VIEW Bills_1 AS SELECT * FROM Bills WHERE DoctorIndex = 1
GO
CREATE VIEW DiscountedPrices_1 AS SELECT * FROM DiscountedPrices WHERE DoctorIndex = 1
GO
CREATE VIEW Prestations_1 AS SELECT * FROM Prestations WHERE DoctorIndex = 1
GO
CREATE VIEW PrestationsInAppointments_1 AS SELECT * FROM PrestationsInAppointments WHERE DoctorIndex = 1
GO
CREATE VIEW ScheduleCustomColours_1 AS SELECT * FROM ScheduleCustomColours WHERE DoctorIndex = 1
GO
CREATE VIEW Thumbnails_1 AS SELECT * FROM Thumbnails WHERE DoctorIndex = 1
GO
CREATE VIEW Visits_1 AS SELECT * FROM Visits WHERE DoctorIndex = 1
GO
CREATE VIEW DigitalSignatures_1 AS SELECT * FROM DigitalSignatures WHERE DoctorIndex = 1
GO
CREATE VIEW Appointments_1 AS SELECT * FROM Appointments WHERE DoctorIndex = 1 OR DoctorIndex = 0
GO
