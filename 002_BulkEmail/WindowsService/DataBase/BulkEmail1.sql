-- Schema of BulkEmail1.mdb, the auto-reply rules (Jet SQL). The System.Data.OleDb stand-in
-- creates the database from this script when the .mdb is missing. The account columns come
-- first: the auto-reply screen reads them by index. Dates are kept as text, as the code writes them.
CREATE TABLE AutoReply (Keywords Text(255), Subject Memo, ReplyMessage Memo, UserName Text(255), Passward Text(255), ServerName Text(255), IPortNo Text(10), SSLI YesNo, SmtpServer Text(255), SPortNo Text(10), SSLS YesNo, StartDate Text(50), EndDate Text(50), ArriveTime Text(50), ToAddress Memo, Options Text(50), MainOptions Text(50), EOFD Text(50), Working YesNo, Imap YesNo, Pop YesNo);
