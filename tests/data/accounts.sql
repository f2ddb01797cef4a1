insert into Admin_Info (UserID, Password, Status) values ('admin', 'admin123', 'ADMIN');
insert into Admin_Info (UserID, Password, Status) values ('super', 'super123', 'SUPER_ADMIN');
