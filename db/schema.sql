-- The site's database: loaded by start.sh at every start, so every statement may run twice.
CREATE DATABASE IF NOT EXISTS adminpanel CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'adminpanel'@'localhost' IDENTIFIED BY 'adminpanel';
CREATE USER IF NOT EXISTS 'adminpanel'@'127.0.0.1' IDENTIFIED BY 'adminpanel';
GRANT ALL PRIVILEGES ON adminpanel.* TO 'adminpanel'@'localhost';
GRANT ALL PRIVILEGES ON adminpanel.* TO 'adminpanel'@'127.0.0.1';
USE adminpanel;

CREATE TABLE IF NOT EXISTS kullanicilar (
  k_id INT AUTO_INCREMENT PRIMARY KEY,
  k_adi VARCHAR(100),
  k_sifre VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS menu (
  menuid INT AUTO_INCREMENT PRIMARY KEY,
  kid INT,
  menuad VARCHAR(255),
  mad VARCHAR(255),
  yol VARCHAR(255),
  sira INT,
  engmenuad VARCHAR(255),
  engmad VARCHAR(255)
);
CREATE TABLE IF NOT EXISTS proje (
  id INT AUTO_INCREMENT PRIMARY KEY,
  katid INT,
  ad VARCHAR(255),
  katisim VARCHAR(255),
  resyol VARCHAR(255),
  menuid INT,
  engad VARCHAR(255),
  engmad VARCHAR(255),
  sira INT
);
CREATE TABLE IF NOT EXISTS projebilgi (
  id INT,
  katid INT,
  ad VARCHAR(255),
  katisim VARCHAR(255),
  bilgi TEXT,
  menuid INT,
  engad VARCHAR(255),
  engmad VARCHAR(255),
  engbilgi TEXT
);
CREATE TABLE IF NOT EXISTS projeresim (
  sayac INT AUTO_INCREMENT PRIMARY KEY,
  id INT,
  katid INT,
  resyol VARCHAR(255),
  ad VARCHAR(255),
  menuid INT,
  bilgi TEXT,
  engad VARCHAR(255),
  engbilgi TEXT
);
CREATE TABLE IF NOT EXISTS slider (
  id INT AUTO_INCREMENT PRIMARY KEY,
  resyol VARCHAR(255),
  durum INT,
  sira INT
);

-- The first user, only while there is none, so that the panel can be entered at all.
INSERT INTO kullanicilar (k_adi, k_sifre)
  SELECT 'admin', 'admin' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM kullanicilar);
