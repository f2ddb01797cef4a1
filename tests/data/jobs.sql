-- 201 paid, applied; 202 paid, active; 203 not paid; 204 to select; 205 to deactivate; 206 to delete.
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (201, 'alpha', 'Alpha Ltd', 'a@alpha.example', 'Clerk', 'Full Time', '2027-01-10', '2026-12-01', 'InActive');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (202, 'beta', 'Beta Ltd', 'b@beta.example', 'Coder', 'Contract', '2027-01-11', '2026-12-02', 'Active');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (203, 'gamma', 'Gamma Ltd', 'g@gamma.example', 'Driver', 'Part Time', '2027-01-12', null, 'InActive');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (204, 'delta', 'Delta Ltd', 'd@delta.example', 'Tester', 'Full Time', '2027-01-13', '2026-12-03', 'InActive');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (205, 'eps', 'Epsilon Ltd', 'e@eps.example', 'Analyst', 'Full Time', '2027-01-14', '2026-12-04', 'Active');
insert into Test_Job_Info (JobID, ComUid, ComName, ComEmail, JobName, JobType, DateOfApplicationForExam, DateOfPaymentClearForExam, State)
values (206, 'zeta', 'Zeta Ltd', 'z@zeta.example', 'Designer', 'Full Time', '2027-01-15', '2026-12-05', 'Active');
insert into Selected_Candidate_Info (ApplicationID, CandidateUserID, CandidateName, JobID, Marks) values (7, 'cand7', 'Meera Nair', 202, 91);
