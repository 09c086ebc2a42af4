create table data (name nvarchar(50), tel nvarchar(20), email nvarchar(50), password nvarchar(100));
