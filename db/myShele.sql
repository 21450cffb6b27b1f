-- The database that uLogin.aspx reaches directly through MySql.Data.
DROP DATABASE IF EXISTS myShele;
CREATE DATABASE myShele CHARACTER SET utf8mb4;
USE myShele;
CREATE TABLE sys_users (id INT AUTO_INCREMENT PRIMARY KEY, username VARCHAR(50) NOT NULL, isnewtag INT NOT NULL DEFAULT 0);
INSERT INTO sys_users (username, isnewtag) VALUES ('zhangsan', 0), ('lisi', 0);
