insert into Question_Info values ('Administrator', 'GENERAL', 1, 'First question?', '', 'a1', 'b1', 'c1', 'd1', 'e1', 'a');
insert into Question_Info values ('Administrator', 'CODE', 2, 'Second question?', '', 'a2', 'b2', 'c2', 'd2', 'e2', 'b');
insert into Question_Info values ('Administrator', 'GENERAL', 3, 'Third question?', '', 'a3', 'b3', 'c3', 'd3', 'e3', 'c');
