-- 本地中间数据库 SCANINFO (ClsOleDataHepler, ClsGlobal.objTempDataConnect) 的表结构

-- 扫描结果 (ClsScanInfo)
create table ScanInfo (
    ID bigserial primary key,
    cSelfID varchar(50),
    nOrginType integer default 0,
    nType varchar(20),
    nSubType varchar(20),
    cBarcode varchar(50),
    cBatch varchar(50),
    cProductDate varchar(20),
    cExpireDate varchar(20),
    nSerial bigint,
    nSumAmount double precision,
    nPrice double precision,
    nAmount double precision default 1,
    dtReceive timestamp,
    cBill varchar(50),
    cComrade varchar(50),
    cOperator varchar(50),
    cOPTime varchar(20),
    cStock varchar(50),
    nChannel integer,
    nPort varchar(20),
    cScanner varchar(50),
    bUseFlag varchar(1) default 'N',
    cMachineNo varchar(20) default '',
    cRemark1 varchar(100),
    cRemark2 varchar(100),
    cRemark3 varchar(100),
    nStartFlag integer,
    nEndFlag integer
);

-- 软件注册信息 (ClsSoftwareRegControl)
create table softwareReg (
    seqno integer,
    softVer varchar(50),
    KeyName varchar(50),
    RegKey varchar(200),
    KeyValue varchar(200)
);

-- 文件格式字段 (ClsFileFormatControl)
create table FileFormat (
    cFileType varchar(20),
    cfieldName varchar(30),
    cdisplayName varchar(50),
    ctitle varchar(50),
    bimportFlag varchar(1) default 'N',
    nimportIndex integer default 0,
    nimportLen integer default 0,
    bexportFlag varchar(1) default 'N',
    nexportIndex integer default 0,
    nexportLen integer default 0,
    cFormatStr varchar(50) default '',
    cCustField varchar(50) default '',
    nseqno integer,
    ctype varchar(20),
    bdisplayFlag varchar(1) default 'Y',
    bDataFlag varchar(1) default 'Y',
    bisNumber varchar(1) default 'N',
    primary key (cFileType, cfieldName)
);

-- 文件格式参数 (ClsFileFormatControl)
create table FileFormatValue (
    param varchar(30),
    key varchar(30),
    value varchar(500),
    primary key (param, key)
);

-- 每种文件格式的字段
insert into FileFormat (cFileType, cfieldName, cdisplayName, ctitle, bimportFlag, nimportIndex, nimportLen,
    bexportFlag, nexportIndex, nexportLen, nseqno, ctype, bisNumber)
select t.cFileType, f.cfieldName, f.cdisplayName, f.cdisplayName, 'Y', f.nseqno, f.nlen, 'Y', f.nseqno, f.nlen,
    f.nseqno, f.ctype, f.bisNumber
from (values ('CSV'), ('TXT'), ('MSSQL'), ('ACCESS'), ('EXCEL'), ('DBF'), ('ORACLE'), ('MYSQL')) as t (cFileType)
cross join (values
    ('cBarcode', '條碼', 1, 30, 'string', 'N'),
    ('nAmount', '數量', 2, 10, 'number', 'Y'),
    ('cBatch', '批號', 3, 20, 'string', 'N'),
    ('cBill', '單號', 4, 20, 'string', 'N'),
    ('cStock', '倉庫', 5, 20, 'string', 'N'),
    ('cOperator', '操作員', 6, 20, 'string', 'N'),
    ('cOPTime', '採集時間', 7, 19, 'string', 'N')
) as f (cfieldName, cdisplayName, nseqno, nlen, ctype, bisNumber);
