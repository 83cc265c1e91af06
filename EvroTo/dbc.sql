-- The data file dbc.dat: tables and columns the data classes read and write. The database
-- stand-in (stubs/OleDb) runs this once when dbc.dat is missing. Text compares without case, Yes/No
-- columns are NOT NULL DEFAULT 0, and autonumbers are never reused. AutoReply holds its base
-- columns only: cls_DB.CheckAndCreateNewFields adds the rest at start.

CREATE TABLE Setting (
  Serial_No INTEGER PRIMARY KEY AUTOINCREMENT,
  Delay_Seconds INTEGER,
  Start_Time DATETIME,
  End_Time DATETIME,
  Country_Code INTEGER,
  Sender_Mobile TEXT COLLATE NOCASE,
  AutoReply BOOLEAN NOT NULL DEFAULT 0,
  AutoReplyMessage TEXT COLLATE NOCASE,
  Round_numbers INTEGER,
  Delete_Chat BOOLEAN NOT NULL DEFAULT 0,
  Auto_Sync BOOLEAN NOT NULL DEFAULT 0,
  Add_Random_Key BOOLEAN NOT NULL DEFAULT 0,
  Delay_Seconds_Min INTEGER,
  Delay_Seconds_Max INTEGER
);
INSERT INTO Setting (Delay_Seconds, Start_Time, End_Time, Country_Code, Sender_Mobile, Round_numbers, Delay_Seconds_Min, Delay_Seconds_Max)
VALUES (0, '1899-12-30 00:00:00', '1899-12-30 23:59:00', 966, '', 1, 2, 5);

CREATE TABLE Status (
  Status_ID INTEGER PRIMARY KEY,
  Status_Name TEXT COLLATE NOCASE
);
INSERT INTO Status (Status_ID, Status_Name) VALUES (1, 'Sent'), (2, 'Pending'), (3, 'Failed'), (4, 'Blocked');

CREATE TABLE Groups (
  Group_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Group_Name TEXT COLLATE NOCASE
);

CREATE TABLE Mobiles (
  mobile_id INTEGER PRIMARY KEY AUTOINCREMENT,
  mobile_name TEXT COLLATE NOCASE,
  mobile_number TEXT COLLATE NOCASE,
  Group_ID INTEGER
);

CREATE TABLE Blocked (
  Blocked_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Blocked_Mobile TEXT COLLATE NOCASE
);

CREATE TABLE Processing (
  Processing_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  mobile_number TEXT COLLATE NOCASE,
  mobile_name TEXT COLLATE NOCASE,
  Status_ID INTEGER,
  Val1 TEXT COLLATE NOCASE,
  Val2 TEXT COLLATE NOCASE,
  Val3 TEXT COLLATE NOCASE,
  Val4 TEXT COLLATE NOCASE,
  Val5 TEXT COLLATE NOCASE
);

CREATE TABLE Processing_API (
  Processing_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Msg_ID INTEGER,
  mobile_number TEXT COLLATE NOCASE,
  Message TEXT COLLATE NOCASE,
  Status_ID INTEGER,
  Attached BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE Transactions (
  Trans_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Processing_ID INTEGER,
  mobile_number TEXT COLLATE NOCASE,
  mobile_name TEXT COLLATE NOCASE,
  Result TEXT COLLATE NOCASE,
  G_DATE DATETIME,
  Message_Text TEXT COLLATE NOCASE,
  Message_Source TEXT COLLATE NOCASE
);

CREATE TABLE AutoReply (
  AutoReply_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  AutoReply_trigger TEXT COLLATE NOCASE,
  AutoReply_reply TEXT COLLATE NOCASE
);

CREATE TABLE Users (
  User_ID INTEGER PRIMARY KEY AUTOINCREMENT,
  User_Name TEXT COLLATE NOCASE,
  User_Password TEXT,
  Save_Password BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE dummytable (
  id INTEGER
);
INSERT INTO dummytable (id) VALUES (1);
