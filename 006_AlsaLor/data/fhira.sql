-- data/fhira.db: the log table LogUtil writes and reads (sqlite3 data/fhira.db < data/fhira.sql)
CREATE TABLE Log (id INTEGER PRIMARY KEY AUTOINCREMENT, Date TEXT, Level TEXT, Logger TEXT, Exception TEXT, Message TEXT);
