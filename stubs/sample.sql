-- Sample rows for the start command: one administrator account, jobs in each state, a selected candidate.
insert into Admin_Info (UserID, Password, Status) values ('admin', 'admin123', 'ADMIN');
insert into Company_Info (ComUid, ComName, ComEmail) values ('acme', 'Acme Software', 'jobs@acme.example');
insert into Company_Info (ComUid, ComName, ComEmail) values ('globex', 'Globex Systems', 'hr@globex.example');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, JobDetails, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (101, 'acme', 'Acme Software', 'jobs@acme.example', 'C# Developer', 'Full Time', 'Web Forms and SQL Server', '2027-01-15', '2026-12-01', 'InActive');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, JobDetails, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (102, 'globex', 'Globex Systems', 'hr@globex.example', 'Tester', 'Contract', 'Manual and automated tests', '2027-01-20', '2026-12-05', 'InActive');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, JobDetails, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (103, 'acme', 'Acme Software', 'jobs@acme.example', 'DBA', 'Full Time', 'SQL Server administration', '2027-02-01', '2026-11-20', 'Active');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, JobDetails, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (104, 'globex', 'Globex Systems', 'hr@globex.example', 'Analyst', 'Part Time', 'Payment not yet cleared', '2027-02-10', null, 'InActive');
insert into Selected_Candidate_Info (ApplicationID, CandidateUserID, CandidateName, JobID, Marks) values (1, 'ravi01', 'Ravi Kumar', 103, 82);
