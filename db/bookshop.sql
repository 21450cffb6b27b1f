-- The shop's database, reached by the site through the SQL Server stand-in (stubs/SqlServer).
DROP DATABASE IF EXISTS bookshop;
CREATE DATABASE bookshop CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'bookshop'@'%' IDENTIFIED BY 'bookshop';
GRANT ALL PRIVILEGES ON bookshop.* TO 'bookshop'@'%';
GRANT ALL PRIVILEGES ON myShele.* TO 'bookshop'@'%';
USE bookshop;

-- CFather is 0 for a top class; CPath is the path of class ids from the top, each followed by a comma.
CREATE TABLE Class (CID INT AUTO_INCREMENT PRIMARY KEY, CName VARCHAR(50) NOT NULL, CFather INT NOT NULL DEFAULT 0, CPath VARCHAR(100) NOT NULL);
-- PCommend is 1 for a recommended book, PSell the copies sold.
CREATE TABLE ProductWithPic (PID INT AUTO_INCREMENT PRIMARY KEY, PName VARCHAR(100) NOT NULL, PAuthor VARCHAR(50), PPublisher VARCHAR(50),
  CID INT NOT NULL, PYourfullprice DECIMAL(10,2) NOT NULL, PDiscount DECIMAL(4,2) NOT NULL DEFAULT 1, PPostage DECIMAL(10,2) NOT NULL DEFAULT 0,
  PCommend INT NOT NULL DEFAULT 0, PSell INT NOT NULL DEFAULT 0);
CREATE TABLE UserInfo (uID INT AUTO_INCREMENT PRIMARY KEY, uName VARCHAR(50) NOT NULL UNIQUE, uPwd VARCHAR(50) NOT NULL, uTrueName VARCHAR(50),
  uAge INT, uPhone VARCHAR(30), uEMail VARCHAR(100), uNote TEXT);
CREATE TABLE MessageBoard (MID INT AUTO_INCREMENT PRIMARY KEY, MName VARCHAR(50), MEmail VARCHAR(100), MPhone VARCHAR(30), MTitle VARCHAR(100),
  MContent TEXT, MTime DATETIME);
CREATE TABLE Announce (AID INT AUTO_INCREMENT PRIMARY KEY, AContent VARCHAR(500) NOT NULL, ATime DATETIME NOT NULL);
-- ONo is null while the row is in the basket and the order's number once it is ordered.
CREATE TABLE Basket (ID INT AUTO_INCREMENT PRIMARY KEY, uName VARCHAR(50) NOT NULL, PID INT NOT NULL, isN INT NOT NULL, isMoney DECIMAL(10,2) NOT NULL,
  isDate DATETIME NOT NULL, ONo VARCHAR(20) NULL);
CREATE TABLE Orders (ONo VARCHAR(20) PRIMARY KEY, uName VARCHAR(50) NOT NULL, OName VARCHAR(50), OAddress VARCHAR(200), OEMail VARCHAR(100),
  OPhone VARCHAR(30), OPay VARCHAR(50), OMoney DECIMAL(10,2), OTime DATETIME);

INSERT INTO Class (CID, CName, CFather, CPath) VALUES
  (1, '计算机', 0, '1,'), (2, '文学', 0, '2,'), (3, '经济管理', 0, '3,'),
  (4, '程序设计', 1, '1,4,'), (5, '网络技术', 1, '1,5,'), (6, '小说', 2, '2,6,');

INSERT INTO ProductWithPic (PName, PAuthor, PPublisher, CID, PYourfullprice, PDiscount, PPostage, PCommend, PSell) VALUES
  ('计算机导论', '王立', '清华大学出版社', 1, 32.00, 0.80, 5.00, 1, 120),
  ('数据结构', '严蔚敏', '清华大学出版社', 1, 29.00, 0.90, 5.00, 0, 300),
  ('C#程序设计', '李明', '电子工业出版社', 4, 45.00, 0.85, 5.00, 1, 80),
  ('ASP.NET网站开发', '张强', '人民邮电出版社', 4, 56.00, 0.75, 5.00, 0, 150),
  ('SQL Server数据库', '刘洋', '机械工业出版社', 4, 39.50, 0.80, 5.00, 0, 60),
  ('Java编程思想', '陈昊', '机械工业出版社', 4, 108.00, 0.70, 0.00, 1, 210),
  ('计算机网络', '谢希仁', '电子工业出版社', 5, 39.00, 0.90, 5.00, 0, 95),
  ('TCP/IP详解', '赵军', '机械工业出版社', 5, 69.00, 0.80, 0.00, 0, 40),
  ('网络安全基础', '孙伟', '人民邮电出版社', 5, 42.00, 0.85, 5.00, 0, 20),
  ('唐诗三百首', '蘅塘退士', '中华书局', 2, 25.00, 0.90, 5.00, 1, 500),
  ('红楼梦', '曹雪芹', '人民文学出版社', 6, 59.70, 0.80, 5.00, 1, 420),
  ('围城', '钱钟书', '人民文学出版社', 6, 19.00, 1.00, 5.00, 0, 260),
  ('经济学原理', '曼昆', '北京大学出版社', 3, 64.00, 0.85, 0.00, 0, 180),
  ('管理学', '周三多', '复旦大学出版社', 3, 38.00, 0.90, 5.00, 0, 75);

INSERT INTO UserInfo (uName, uPwd, uTrueName, uAge, uPhone, uEMail, uNote) VALUES
  ('zhangsan', '123456', '张三', 28, '13800000001', 'zhangsan@example.com', '常买计算机书'),
  ('lisi', '654321', '李四', 35, '13900000002', 'lisi@example.com', '');

INSERT INTO Announce (AContent, ATime) VALUES ('本店新书上架，全场图书八五折起！', '2026-12-01 09:00:00');

INSERT INTO Basket (uName, PID, isN, isMoney, isDate, ONo) VALUES
  ('zhangsan', 2, 1, 31.10, '2026-12-10 10:00:00', NULL),
  ('zhangsan', 11, 1, 52.76, '2026-12-11 15:30:00', NULL);
