-- WRLJOB database: the tables and stored procedures of the administrator panel.
-- Plain T-SQL in batches separated by "go", run as it is by SQL Server and by the stand-in in stubs/.

create table Admin_Info (
    UserID varchar(50) primary key,
    Password varchar(50) not null,
    Status varchar(20) not null
)
go
create table Company_Info (
    ComUid varchar(50) primary key,
    ComName varchar(100),
    ComEmail varchar(100)
)
go
create table Test_Job_Info (
    JobID int primary key,
    ComUid varchar(50),
    ComName varchar(100),
    ComEmail varchar(100),
    JobName varchar(100),
    JobType varchar(50),
    JobDetails varchar(500),
    DateOfApplicationForExam datetime,
    DateOfPaymentClearForExam datetime,
    State varchar(20),
    UserName varchar(50),
    UserPassword varchar(50)
)
go
create table Selected_Candidate_Info (
    ApplicationID int primary key,
    CandidateUserID varchar(50),
    CandidateName varchar(100),
    JobID int,
    Marks int
)
go
create table Question_Info (
    CompanyID varchar(50),
    QuestionType varchar(50),
    QuestionNo bigint,
    QuestionText varchar(1000),
    QuestionImage varchar(200),
    Ans_option_a varchar(500),
    Ans_option_b varchar(500),
    Ans_option_c varchar(500),
    Ans_option_d varchar(500),
    Ans_option_e varchar(500),
    Answer varchar(10)
)
go
create procedure sp_admin_sign_in @UserID varchar(50), @Password varchar(50)
as
select Status from Admin_Info where UserID = @UserID and Password = @Password
go
create procedure sp_show_comapny_applied_4_online_exam
as
select * from Test_Job_Info where DateOfPaymentClearForExam <> '' and State <> 'Active'
go
create procedure sp_activate_company_for_online_exam @jobid varchar(50)
as
update Test_Job_Info set State = 'Active' where JobID = @jobid
go
create procedure sp_registered_com_4_exam
as
select * from Test_Job_Info where State = 'Active'
go
create procedure sp_deactivate_registered_company @jobid varchar(50)
as
update Test_Job_Info set State = 'InActive', DateOfPaymentClearForExam = null, UserName = null, UserPassword = null where JobID = @jobid
go
create procedure sp_delete_company_job @jobid varchar(50)
as
delete from Test_Job_Info where JobID = @jobid
go
create procedure sp_selected_candidate_details
as
select st.ApplicationID, st.CandidateUserID, st.CandidateName, sj.ComName, sj.JobID, sj.JobName, st.Marks from Selected_Candidate_Info as st, Test_Job_Info as sj where sj.JobID = st.JobID
go
create procedure sp_oe_return_question_no @CompanyID varchar(50)
as
select count(*) from Question_Info where CompanyID = @CompanyID
go
create procedure sp_insert_question @QuestionType varchar(50), @QuestionNo bigint, @QuestionText varchar(1000), @QuestionImage varchar(200),
    @Ans_option_a varchar(500), @Ans_option_b varchar(500), @Ans_option_c varchar(500), @Ans_option_d varchar(500), @Ans_option_e varchar(500), @Answer varchar(10)
as
insert into Question_Info (CompanyID, QuestionType, QuestionNo, QuestionText, QuestionImage, Ans_option_a, Ans_option_b, Ans_option_c, Ans_option_d, Ans_option_e, Answer)
values ('Administrator', @QuestionType, @QuestionNo, @QuestionText, @QuestionImage, @Ans_option_a, @Ans_option_b, @Ans_option_c, @Ans_option_d, @Ans_option_e, @Answer)
go
create procedure sp_show_default_questions
as
select * from Question_Info where CompanyID = 'Administrator' order by QuestionNo
go
create procedure sp_show_question_type
as
select distinct QuestionType from Question_Info where CompanyID = 'Administrator'
go
create procedure sp_show_question @question_type varchar(50)
as
select * from Question_Info where CompanyID = 'Administrator' and QuestionType = @question_type order by QuestionNo
go
