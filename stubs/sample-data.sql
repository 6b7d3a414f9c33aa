-- Sample vehicles and their positions, for make run and the tests.
insert into vehicle_master values
('TN37AB1234', 'Principal', 'Tata Starbus', 2018, 'Tata Motors', 1850000, '3 Years', 'Comprehensive', '2024-04-01',
 42000, 'New India Assurance', 'NIA-4471', '1 Year', '2024-04-01', '2025-03-31', 'TX-101', '2024-04-10', 12000,
 'RTO Coimbatore North', 'FC-5501', 'Transport', 'ST-01'),
('TN37CD5678', 'Secretary', 'Ashok Leyland Viking', 2016, 'Ashok Leyland', 1620000, '2 Years', 'Third Party',
 '2024-06-15', 18000, 'United India Insurance', 'UII-9902', '1 Year', '2024-06-15', '2025-06-14', 'TX-102',
 '2024-06-20', 11000, 'RTO Coimbatore South', 'FC-5502', 'Transport', 'ST-01'),
('TN38EF9012', 'Correspondent', 'Force Traveller', 2020, 'Force Motors', 1240000, '3 Years', 'Comprehensive',
 '2024-09-01', 26000, 'Oriental Insurance', 'OIC-3310', '1 Year', '2024-09-01', '2025-08-31', 'TX-103',
 '2024-09-05', 8000, 'RTO Tiruppur', 'FC-5503', 'Maintenance', 'ST-02');

insert into vehicle_position values
('TN37AB1234', 11.016844, 76.955833, 'Gandhipuram bus stand'),
('TN37CD5678', 11.004556, 76.961632, 'Ukkadam'),
('TN38EF9012', 11.108524, 77.341066, 'Tiruppur old bus stand');
