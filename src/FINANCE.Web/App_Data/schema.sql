-- The transport module's tables.
create table vehicle_master_setting (
    column_name varchar(50) not null,
    view_name varchar(50) not null,
    IsEnabled int
);

create table vehicle_master (
    VehicleID varchar(20) primary key,
    OwnerName varchar(100),
    VehicleModel varchar(50),
    MnfYear int,
    MnfCo varchar(100),
    CostofPurchase numeric(12, 2),
    WarrantyPeriod varchar(20),
    InsuranceType varchar(50),
    InsuranceDate date,
    InsuranceAmt numeric(12, 2),
    CompName varchar(100),
    PolicyNo varchar(50),
    PolicyDur varchar(20),
    CoveredDate date,
    CoveredUpto date,
    TaxCertNo varchar(50),
    TaxDate date,
    TaxAmt numeric(12, 2),
    RTOName varchar(100),
    FCnumber varchar(50),
    MaintainDeptid varchar(20),
    StoreId varchar(20)
);

-- Where each vehicle was last seen, for the map page.
create table vehicle_position (
    VehicleID varchar(20) not null references vehicle_master,
    Latitude numeric(9, 6) not null,
    Longitude numeric(9, 6) not null,
    Place varchar(200)
);

-- The Detailed Vehicle Report shows every field.
insert into vehicle_master_setting (column_name, view_name, IsEnabled)
select f, 'VehicleMaster', 1
from unnest(array['VehicleID', 'OwnerName', 'VehicleModel', 'MnfYear', 'MnfCo', 'CostofPurchase', 'WarrantyPeriod',
    'InsuranceType', 'InsuranceDate', 'InsuranceAmt', 'CompName', 'PolicyNo', 'PolicyDur', 'CoveredDate',
    'CoveredUpto', 'TaxCertNo', 'TaxDate', 'TaxAmt', 'RTOName', 'FCnumber', 'MaintainDeptid', 'StoreId']) f;
