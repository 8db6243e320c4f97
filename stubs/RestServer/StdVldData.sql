-- Stands in for the standard validation data the outside server hands out per Ykiho (downloadDbFile -> the agent's
-- data/{ykiho}.db, read by DocService.GetStdVldData for Elmetro.Ef.Chuna): build with
--   sqlite3 <store>/db/<ykiho>.db < StdVldData.sql
-- TBL_KEY_DATA: rules read by position (0 table item, 3 item, 5 label, 10 pattern); PARAMETER rows check the call
-- arguments, the others the items of form SUPL_DATA_FOM_CD/FOM_VER. TBL_COMM_ELMETRO: messages by code.
CREATE TABLE TBL_KEY_DATA (TBL_FOM_CZITM_CD TEXT, SUPL_DATA_FOM_CD TEXT, FOM_VER TEXT, FOM_CZITM_CD TEXT, FOM_CZITM_NM TEXT,
  DISP_NM TEXT, DATA_TP TEXT, MIN_LEN TEXT, MAX_LEN TEXT, ESNT_YN TEXT, VLD_PTRN TEXT);
INSERT INTO TBL_KEY_DATA (TBL_FOM_CZITM_CD, SUPL_DATA_FOM_CD, FOM_VER, FOM_CZITM_CD, DISP_NM, VLD_PTRN) VALUES
  ('PARAMETER', '', '', 'ykiho', '(요양기관기호)', '^\d{8}$'),
  ('PARAMETER', '', '', 'patJno', '(수진자번호)', '^[0-9A-Za-z]{1,20}$'),
  ('PARAMETER', '', '', 'patNm', '(수진자명)', '^.{1,50}$'),
  ('PARAMETER', '', '', 'patBth', '(수진자 생년월일)', '^\d{8}$'),
  ('PARAMETER', '', '', 'diagYr', '(진료년도)', '^\d{4}$'),
  ('PARAMETER', '', '', 'diagDd', '(진료일)', '^\d{8}$'),
  ('PARAMETER', '', '', 'diagDdFrom', '(진료기간 From)', '^\d{8}$'),
  ('PARAMETER', '', '', 'diagDdTo', '(진료기간 To)', '^\d{8}$'),
  ('PARAMETER', '', '', 'insupTpCd', '(보험유형코드)', '^[34579]$'),
  ('PARAMETER', '', '', 'searchGubun', '(조회구분)', '^[12]$'),
  ('PARAMETER', '', '', 'acdtRcvNo', '(사고접수번호)', '^[0-9A-Za-z-]+$'),
  ('METADATA', 'GPC001', '001', 'YKIHO', '(요양기관기호)', '^\d{8}$'),
  ('ELEMENTS', 'GPC001', '001', 'PAT_JNO', '(수진자번호)', '^[0-9A-Za-z]{1,20}$'),
  ('ELEMENTS', 'GPC001', '001', 'DIAG_DD', '(진료일)', '^\d{8}$'),
  ('ELEMENTS', 'GPC001', '001', 'INSUP_TP_CD', '(보험유형코드)', '^[34579]$');
CREATE TABLE TBL_COMM_ELMETRO (COMM_TY_CD TEXT, COMM_CD TEXT, COMM_CD_NM TEXT);
INSERT INTO TBL_COMM_ELMETRO VALUES
  ('MSG_CD', 'error.chuna.argument', '입력값이 올바르지 않습니다 : {0}'),
  ('MSG_CD', 'error.chuna.validation', '전송 자료가 올바르지 않습니다 : {0}');
