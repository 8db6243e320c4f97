-- data/std_vld_elmetro.db: the code/message table MessageUtil reads (sqlite3 data/std_vld_elmetro.db < data/std_vld_elmetro.sql)
CREATE TABLE TBL_COMM_ELMETRO (COMM_TY_CD TEXT, COMM_CD TEXT, COMM_CD_NM TEXT);
