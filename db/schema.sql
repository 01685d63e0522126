-- BillCommon: SQL Server schema of the tables that the data-access services read and write.

-- Administration and organisation (G1) begin
CREATE TABLE d_usingpbx (
    UsingPbxID int IDENTITY(1,1) PRIMARY KEY,
    Brand varchar(50),
    Mode varchar(50),
    CommunName varchar(50),
    CommunDll text,
    CommunParam text,
    PbxDll text,
    PbxParam text,
    PbxState int,
    PBXNAME varchar(50)
);
-- Administration and organisation (G1) end

-- Call records, recordings and call statistics (G2) begin
-- Call records, recordings and call statistics (G2) end

-- Charging rules, operators, areas and trunks (G3) begin
-- Charging rules, operators, areas and trunks (G3) end

-- Bills, output and messages (G4) begin
-- Bills, output and messages (G4) end

-- Warnings and word lists (G5) begin
-- Warnings and word lists (G5) end

-- PBX, resources and wake-up calls (G6) begin
-- PBX, resources and wake-up calls (G6) end
