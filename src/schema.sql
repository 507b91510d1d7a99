-- Rennefen SQLite schema for a new, empty database: the tables and columns named by the SQL of the built sources, plus the Settings rows GlobalSettings.LoadSettings requires.

-- Settings: CommonFunctions.HolidaysDeptsSettings.cs, GlobalSettings.cs
CREATE TABLE IF NOT EXISTS Settings (
    Name TEXT NOT NULL UNIQUE,
    Value TEXT,
    Flag TEXT DEFAULT 'D',
    IsActive INTEGER DEFAULT 1
);

-- Holidays: CommonFunctions.HolidaysDeptsSettings.cs; read by Holidays.cs, ReportingFunctions.cs, CommonFunctions.TablesAndDayPeriods.cs
CREATE TABLE IF NOT EXISTS Holidays (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    HolidayDate TEXT,
    HolidayType TEXT,
    description TEXT,
    WeeklyOff TEXT
);

-- Departments: CommonFunctions.HolidaysDeptsSettings.cs; DeptsEmps.cs reads columns 0 and 1 by position
CREATE TABLE IF NOT EXISTS Departments (
    Code INTEGER PRIMARY KEY,
    Name TEXT,
    IsActive INTEGER DEFAULT 1
);

-- The first row is the tree's root (all departments); DeptsEmps names its top node from it
INSERT OR IGNORE INTO Departments (Code, Name, IsActive) VALUES (0, 'جميع القطاعات / الورشات', 1);

-- TimeOffer: CommonFunctions.HolidaysDeptsSettings.cs
CREATE TABLE IF NOT EXISTS TimeOffer (
    TimeOfferSymbol TEXT
);

-- TOTypes: CommonFunctions.cs; read by MonthlyAttendanceReport.cs, Holidays.cs, Holidays.Handlers.cs, Holidays.TimeOffSave.cs
CREATE TABLE IF NOT EXISTS TOTypes (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TOType TEXT,
    TypeCode INTEGER,
    ShowOnReport INTEGER DEFAULT 0,
    Symbol TEXT,
    Absent INTEGER DEFAULT 0
);

-- EmpTOs (employees' time off): Properties/Resources.resx qet117 (joins TOTypes for Symbol); written by DBMethods.cs; read by Holidays.Handlers.cs, Classes/UserDayRecords.cs
CREATE TABLE IF NOT EXISTS EmpTOs (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    wid INTEGER,
    TimeStamp TEXT DEFAULT (datetime('now', 'localtime')),
    TOStart TEXT,
    TOEnd TEXT,
    Reason TEXT,
    IsAbsent INTEGER DEFAULT 0,
    TOType INTEGER
);

-- Shifts: CommonFunctions.cs; the attendance computation (Classes/UserDayRecords.cs) reads, through the
-- UserShifts view, StartTime/EndTime, the sign-in window StartInMinutes/EndInMinutes (time text), late
-- limit MarkLateAfter and StartOut .. WorkingDays as the shift screen saves them: the sign-out window,
-- early limit (minutes) and working days (English day names, e.g. 'Monday,Tuesday'), and ShiftType
CREATE TABLE IF NOT EXISTS Shifts (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    StartTime TEXT,
    EndTime TEXT,
    StartInMinutes TEXT,
    EndInMinutes TEXT,
    Status TEXT,
    MarkLateAfter TEXT,
    LunchTime TEXT,
    RestNextDay TEXT,
    OverTime TEXT,
    StEmailStatus TEXT,
    StMarkLateAfter TEXT,
    StOverTime TEXT,
    StLunchTime TEXT,
    StRestNextDay TEXT,
    StartOut TEXT,
    EndOut TEXT,
    OutEarlyLimit INTEGER DEFAULT 0,
    WorkingDays TEXT,
    ShiftType INTEGER DEFAULT 0
);

-- UserShifts: CommonFunctions.cs writes WID, SID, AppliedDate, Used (one row a day) into
-- UserShiftDays; the view adds the shift's columns under the names Classes/UserDayRecords.cs reads
CREATE TABLE IF NOT EXISTS UserShiftDays (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    WID INTEGER,
    SID INTEGER,
    AppliedDate TEXT,
    Used INTEGER DEFAULT 0
);
CREATE VIEW IF NOT EXISTS UserShifts AS
    SELECT u.WID, u.SID, u.AppliedDate, u.Used, u.Id AS UserShiftId, u.WID AS UserId, s.ID AS ShiftId,
        s.ShiftType AS Type, s.Name, s.StartTime AS inTime, s.EndTime AS outTime,
        CAST(s.StartInMinutes AS TEXT) AS startIn, CAST(s.EndInMinutes AS TEXT) AS endIn,
        s.StartOut AS startOut, s.EndOut AS endOut, s.MarkLateAfter AS inlateLimit,
        s.OutEarlyLimit AS outearlyLimit, s.WorkingDays AS workingDays, u.AppliedDate AS StartsOn,
        u.AppliedDate AS EndsOn
    FROM UserShiftDays u LEFT JOIN Shifts s ON s.ID = u.SID;
CREATE TRIGGER IF NOT EXISTS UserShifts_Insert INSTEAD OF INSERT ON UserShifts
BEGIN
    INSERT INTO UserShiftDays (WID, SID, AppliedDate, Used) VALUES (NEW.WID, NEW.SID, NEW.AppliedDate, NEW.Used);
END;

-- USER_SHIFT_TIMELINE: CommonFunctions.ShiftTimeline.cs
CREATE TABLE IF NOT EXISTS USER_SHIFT_TIMELINE (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    USER_ID INTEGER,
    SHIFT_ID INTEGER,
    FROMDATE TEXT,
    ENDDATE TEXT
);

-- Workers: CommonFunctions.DurationsAndBreaks.cs; read by Classes/User.cs
CREATE TABLE IF NOT EXISTS Workers (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    NAME TEXT,
    IDNO TEXT,
    TITLE TEXT,
    REPORT_ORDER INTEGER DEFAULT 0,
    IDONDEVICE TEXT,
    NAMEONDEVICE TEXT,
    SALARY NUMERIC DEFAULT 0,
    SALARYPERHOUR NUMERIC DEFAULT 0,
    DEPT_ID INTEGER,
    TERMINATION_DATE TEXT,
    STATUS INTEGER
);

-- TBLWorkers: the name AddEvents (CommonFunctions.Punches.cs) reads; the same employees as Workers
CREATE VIEW IF NOT EXISTS TBLWorkers AS SELECT Id AS WID, STATUS AS StatusId FROM Workers;

-- tblINOUT: CommonFunctions.Punches.cs (AddEvents); the punches. VerifyMode: the punch's source ('M' manual,
-- else the device's verify code: FPCode, PassCode, FaceCode); Notes: written by EditEvent
CREATE TABLE IF NOT EXISTS tblINOUT (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Wid INTEGER,
    InOutMethodCode TEXT,
    RTS TEXT,
    MachineNo INTEGER,
    VerifyMode TEXT DEFAULT 'M',
    Notes TEXT
);

-- tblAttendanceLog: the punches of tblINOUT as GetRawRecordsFromDB (ReportingFunctions.cs) gives them
-- to the attendance computation (Classes/Day.cs, UserDayRecords.cs) and to EmpMovesInspect.cs
CREATE VIEW IF NOT EXISTS tblAttendanceLog AS
    SELECT Id, Wid AS wid, Wid AS UIN, RTS AS LogDateTime, RTS AS TS, RTS AS RecordDate,
        InOutMethodCode AS TypeOfDutyCode, InOutMethodCode AS TypeCode, VerifyMode, VerifyMode AS Method,
        VerifyMode AS Split, MachineNo, Notes
    FROM tblINOUT;

-- EmpAttendance: the ids of the punches of tblINOUT, under the names DeleteRecordsFromDB
-- (CommonFunctions.BreaksMachinesMail.cs) deletes them by; a table, not a view, so that the delete counts its rows.
-- Triggers keep it beside tblINOUT and a row deleted here deletes its punch.
CREATE TABLE IF NOT EXISTS EmpAttendance (empId INTEGER PRIMARY KEY);
CREATE TRIGGER IF NOT EXISTS tblINOUT_Insert AFTER INSERT ON tblINOUT
BEGIN
    INSERT INTO EmpAttendance (empId) VALUES (NEW.Id);
END;
CREATE TRIGGER IF NOT EXISTS tblINOUT_Delete AFTER DELETE ON tblINOUT
BEGIN
    DELETE FROM EmpAttendance WHERE empId = OLD.Id;
END;
CREATE TRIGGER IF NOT EXISTS EmpAttendance_Delete AFTER DELETE ON EmpAttendance
BEGIN
    DELETE FROM tblINOUT WHERE Id = OLD.empId;
END;

-- NEW_INOUT: CommonFunctions.Punches.cs (UpdateEmpsTOs)
CREATE TABLE IF NOT EXISTS NEW_INOUT (
    Wid INTEGER,
    IdOnDevice TEXT,
    RTS TEXT,
    InOutMethodCode TEXT,
    TO_PreShift TEXT,
    TO_PostShift TEXT,
    PL_TO_Punched INTEGER DEFAULT 0,
    PL_StartTime TEXT,
    PL_EndTime TEXT,
    day TEXT,
    TO_PreShift_Punched INTEGER DEFAULT 0,
    "TO" TEXT,
    DateFormat TEXT,
    TimeFormat TEXT
);

-- tblRecordmanualmode: CommonFunctions.Punches.cs
CREATE TABLE IF NOT EXISTS tblRecordmanualmode (
    IsAbsent INTEGER NOT NULL DEFAULT 0,
    Hide_In_Report INTEGER NOT NULL DEFAULT 0
);

-- DailyBreaks: CommonFunctions.BreaksMachinesMail.cs
CREATE TABLE IF NOT EXISTS DailyBreaks (
    DailyBreakId INTEGER PRIMARY KEY AUTOINCREMENT,
    breakName TEXT,
    minTime TEXT,
    maxTime TEXT,
    payFixed NUMERIC,
    minLimit INTEGER,
    maxLimit INTEGER,
    graceIn INTEGER
);

-- WorkerDailyBreaks: CommonFunctions.DurationsAndBreaks.cs
CREATE TABLE IF NOT EXISTS WorkerDailyBreaks (
    workerId INTEGER,
    breakType TEXT,
    breakName TEXT,
    timeStart TEXT,
    timeEnd TEXT,
    wts TEXT,
    workerTimesegementsId INTEGER
);

-- Machines: CommonFunctions.BreaksMachinesMail.cs; read by DeviceComm.cs, SystemConfig.MachinesAndEmail.cs
CREATE TABLE IF NOT EXISTS Machines (
    machineNo INTEGER PRIMARY KEY AUTOINCREMENT,
    machineId TEXT,
    machineIP TEXT,
    machinePort INTEGER,
    password TEXT
);

-- GenSyms (report symbols): Properties/Resources.resx qet102, updgensyms; read by SystemConfig.Settings.cs
CREATE TABLE IF NOT EXISTS GenSyms (
    raw_name TEXT PRIMARY KEY,
    real_name TEXT
);

-- EmpAttendanceLogs: CommonFunctions.BreaksMachinesMail.cs (GetTOInRange); the time off of EmpTOs, read by TOTMINSReport.cs:
-- one row per day of each time off, FirstPunch/LastPunch that day's part (at most 00:00:00-23:59:59)
CREATE VIEW IF NOT EXISTS EmpAttendanceLogs AS
    WITH RECURSIVE TODays(wid, TOStart, TOEnd, TOType, Day) AS (
        SELECT wid, TOStart, TOEnd, TOType, date(TOStart) FROM EmpTOs
        UNION ALL
        SELECT wid, TOStart, TOEnd, TOType, date(Day, '+1 day') FROM TODays WHERE date(Day, '+1 day') || ' 00:00:00' < TOEnd)
    SELECT wid AS workId, wid AS EmpId, max(TOStart, Day || ' 00:00:00') AS forDate, max(TOStart, Day || ' 00:00:00') AS FirstPunch,
        min(TOEnd, Day || ' 23:59:59') AS LastPunch, TOType AS breakType FROM TODays;

-- iUseradd: base table only; CreateNewColumns (CommonFunctions.TablesAndDayPeriods.cs) adds SyncStatus, SyncDate at start
CREATE TABLE IF NOT EXISTS iUseradd (
    Id INTEGER PRIMARY KEY AUTOINCREMENT
);

-- DeviceLogs: base table only; CreateNewColumns (CommonFunctions.TablesAndDayPeriods.cs) adds DownloadStatus, Location at start
CREATE TABLE IF NOT EXISTS DeviceLogs (
    Id INTEGER PRIMARY KEY AUTOINCREMENT
);

-- Settings seeds: GlobalSettings.LoadSettings
INSERT OR IGNORE INTO Settings (Name, Value, Flag, IsActive) VALUES
    ('InOutMode', 'Manual', 'D', 1),
    ('RegInCode', '0', 'D', 1),
    ('RegOutCode', '1', 'D', 1),
    ('OTInCode', '4', 'D', 1),
    ('OTOutCode', '5', 'D', 1),
    ('AutoInOutCode', '00-I01', 'D', 1),
    ('FPCode', '1', 'D', 1),
    ('PassCode', '0', 'D', 1),
    ('FaceCode', '15', 'D', 1),
    ('BusinessType', 'Company', 'D', 1),
    ('HolidayCode', 'Holiday', 'D', 1),
    ('otthreshold', '0', 'D', 1),
    ('IsRTL', '0', 'D', 1);
