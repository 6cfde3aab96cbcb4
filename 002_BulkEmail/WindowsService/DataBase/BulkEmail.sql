-- Schema of BulkEmail.mdb, the program's and the service's shared database (Jet SQL). The
-- System.Data.OleDb stand-in creates the database from this script when the .mdb is missing.
-- Column order matters: the code inserts without column lists and reads by index.
CREATE TABLE Login (Username Text(50), [Password] Text(50), Role Long);
CREATE TABLE AccountDetails (Username Text(255), Passward Text(255), [count] Long, created DateTime, FromName Text(255), ReplyToAddress Text(255), NOFMails Long, Delay Long);
CREATE TABLE MailServer (server Text(255), port Long, ssl Text(10));
CREATE TABLE BlockedList (BlockedMailId Text(255));
CREATE TABLE MailReport (ID Counter, [DateTime] DateTime, FromEmailId Text(255), ToEmailId Memo, Subject Memo, MailMessage Memo, Status Text(50));
CREATE TABLE SMSReport (ID Counter, [DateTime] DateTime, PortName Text(50), MobileNo Text(50), Message Memo, Status Text(50));
CREATE TABLE PendingList (PendingName Text(255), PendingMailids Text(255), PendingMobileNo Text(50));
CREATE TABLE Pendingmessage (Messages Memo, Subject Memo, MailTitle Text(255), MobileTitle Text(255));
CREATE TABLE Context (ContextName Text(255));
CREATE TABLE Groups (GroupName Text(255), UserName Text(255), MailAddress Text(255), MobileNo Text(50));
CREATE TABLE Save (IDName Text(255), Subject Memo, TextMsg Memo, HTMLMsg Memo, PortNo Text(50), MobileMsg Memo, ToName Text(255), ToAddress Text(255), ToMobileNo Text(50), Attachments Memo, BlockedMails Text(255), PendingMailId Text(255), PendingMobileNo Text(50));
CREATE TABLE InboxAccount (UserName Text(255), Passward Text(255), ServerName Text(255), PortNo Long, SSLI YesNo, SmtpServer Text(255), SmtpPort Long, SSL YesNo, IsPOP YesNo, IsIMAP YesNo);
CREATE TABLE Task (SNo Long, [Datetime] DateTime, Taskname Text(255), Tasktype Text(50), Weekday Text(50), Dayofmonth Long, [Interval] Long);
CREATE TABLE Parametersforfunction (SNo Long, FunctionName Text(255), Parameters Memo);
CREATE TABLE Assemblyinformation (Taskname Text(255), Namespace Text(255), Assemblyname Text(255), Classname Text(255), Functionname Text(255));
CREATE TABLE MailQueue (ID Long, UserName Text(255), [Password] Text(255), ReplyToAddress Text(255), ToAddress Text(255), ServerName Text(255), PortNo Long, SSL Text(10), Subject Memo, Body Memo, Html Memo, Attachments Memo, Status Text(10), FromName Text(255), TaskName Text(255));
CREATE TABLE Embeded (TaskName Text(255), Images Memo);
CREATE TABLE Log ([Type] Text(50), LogModule Text(255), Dtime DateTime, Description Memo, UserName Text(255));
CREATE TABLE Smster (SmsterUserName Text(255), SmsterPassword Text(255), Authendication YesNo, IsUnsubscripe YesNo, IsAutoReply YesNo, IsReadRecipt YesNo, IsWithName YesNo, SenderId Text(50));
CREATE TABLE PendingLinks (LinkName Memo, FromURL Memo, [DateTime] DateTime, SearchInfo Text(255), IsLinks Text(10), IsMailID Text(10));
CREATE TABLE ExtractedEmails (EmailID Text(255), FromURL Memo, [DateTime] DateTime, SearchInfo Text(255));
CREATE TABLE Baloon (Address Memo);
CREATE VIEW ToAddress AS SELECT PendingName AS Name, PendingMailids AS ToAddress, PendingMobileNo AS MobileNo FROM PendingList;
