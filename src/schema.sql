-- Tables that CP Reader reads and writes.

CREATE TABLE IF NOT EXISTS sr_users_hub (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  hub_name VARCHAR(255) NOT NULL
);

CREATE TABLE IF NOT EXISTS story_topic (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  broadcastName VARCHAR(255),
  hubID INT NULL
);

CREATE TABLE IF NOT EXISTS story (
  id INT AUTO_INCREMENT PRIMARY KEY,
  storyText MEDIUMTEXT,
  header VARCHAR(1024),
  topicID INT,
  datafeedChar VARCHAR(255) NULL,
  sourceID INT,
  output TINYINT(1)
);

CREATE TABLE IF NOT EXISTS media (
  id INT AUTO_INCREMENT PRIMARY KEY,
  media MEDIUMBLOB,
  height INT,
  width INT,
  ext VARCHAR(16),
  name VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS story_media (
  storyID INT NOT NULL,
  mediaID INT NOT NULL
);

CREATE TABLE IF NOT EXISTS sources (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  shortName VARCHAR(64),
  type VARCHAR(32),
  url VARCHAR(255),
  description VARCHAR(1024) NULL
);

CREATE TABLE IF NOT EXISTS agent_status (
  module VARCHAR(64) PRIMARY KEY,
  active TINYINT(1),
  status VARCHAR(1024),
  beatInterval INT,
  beatTime DATETIME
);
