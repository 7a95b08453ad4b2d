-- The Alert Engine's database (MySQL or MariaDB) and its user; run as the server's root.
CREATE DATABASE IF NOT EXISTS nesper;
CREATE USER IF NOT EXISTS 'nesper'@'localhost' IDENTIFIED BY 'nesper';
CREATE USER IF NOT EXISTS 'nesper'@'%' IDENTIFIED BY 'nesper';
GRANT ALL PRIVILEGES ON nesper.* TO 'nesper'@'localhost';
GRANT ALL PRIVILEGES ON nesper.* TO 'nesper'@'%';
USE nesper;

CREATE TABLE IF NOT EXISTS tbl_MarketSegment (
  nOMMktSegId  INT          NOT NULL PRIMARY KEY,
  sMktSegName  VARCHAR(32)  NOT NULL
);

CREATE TABLE IF NOT EXISTS tbl_ScripMaster (
  nMarketSegmentId  INT          NOT NULL,
  nToken            INT          NOT NULL,
  sSymbol           VARCHAR(50)  NOT NULL,
  sSeries           VARCHAR(10)  NOT NULL DEFAULT '',
  nInstrumentType   SMALLINT     NOT NULL DEFAULT 0,
  sInstrumentName   VARCHAR(10)  NOT NULL DEFAULT '',
  nExpiryDate       INT          NOT NULL DEFAULT 0,   -- seconds since 1980-01-01
  nStrikePrice      BIGINT       NOT NULL DEFAULT 0,
  sOptionType       VARCHAR(4)   NOT NULL DEFAULT '',
  nPriceBdAttribute DOUBLE       NOT NULL DEFAULT 100,
  nPriceDen         INT          NOT NULL DEFAULT 1,
  nPriceNum         INT          NOT NULL DEFAULT 1,
  nAVMBuyMargin     INT          NOT NULL DEFAULT 1,
  nAVMSellMargin    INT          NOT NULL DEFAULT 1,
  nRegularLot       INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (nMarketSegmentId, nToken)
);

CREATE TABLE IF NOT EXISTS tbl_MarketStatistics (
  nMarketSegmentId  INT     NOT NULL,
  nToken            INT     NOT NULL,
  nOpenPrice        BIGINT  NOT NULL DEFAULT 0,
  nHighPrice        BIGINT  NOT NULL DEFAULT 0,
  nLowPrice         BIGINT  NOT NULL DEFAULT 0,
  nClosingPrice     BIGINT  NOT NULL DEFAULT 0,
  nFiftyTwoWeekHigh BIGINT  NULL,
  nFiftyTwoWeekLow  BIGINT  NULL,
  nOpenInterest     BIGINT  NULL,
  nTotalValueTraded BIGINT  NULL,
  nTotalQtyTraded   BIGINT  NULL,
  PRIMARY KEY (nMarketSegmentId, nToken)
);

-- Client subscriptions, reloaded into the engine at every start.
CREATE TABLE IF NOT EXISTS tbl_NesperAlertQueries (
  QueryId               INT           NOT NULL,
  Query                 TEXT          NOT NULL,
  DealerId              VARCHAR(16)   NOT NULL,
  GroupId               VARCHAR(6)    NOT NULL,
  CarryForwardFlag      SMALLINT      NOT NULL DEFAULT 0,
  IsReoccured           SMALLINT      NOT NULL DEFAULT 0,
  QueryStampId          BIGINT        NOT NULL,
  Remark                VARCHAR(15)   NOT NULL DEFAULT '',
  TokenNo               INT           NOT NULL,
  MarketSegmentId       INT           NOT NULL,
  InputValues           VARCHAR(400)  NOT NULL DEFAULT '0',
  SubscribedOn          INT           NOT NULL,     -- seconds since 1980-01-01
  AlertSubscriptionType SMALLINT      NOT NULL DEFAULT 0,
  KEY ix_stamp (QueryStampId)
);

-- Fired alerts, written without a column list.
CREATE TABLE IF NOT EXISTS tbl_NesperAlertResult (
  QueryId          BIGINT  NOT NULL,
  Token            INT     NOT NULL,
  MarketSegmentId  INT     NOT NULL,
  AlertTime        INT     NOT NULL,  -- seconds since 1980-01-01
  Result           TEXT    NOT NULL
);

DELIMITER //
-- Subscriptions that are not carried forward end with the session that made them.
CREATE OR REPLACE PROCEDURE usp_NesperOnStartup()
BEGIN
  DELETE FROM tbl_NesperAlertQueries WHERE CarryForwardFlag = 0;
END //

-- Keeps the alert log for the given number of days.
CREATE OR REPLACE PROCEDURE usp_NesperAudit(IN p_NoOfDays INT)
BEGIN
  DELETE FROM tbl_NesperAlertResult
   WHERE AlertTime < TIMESTAMPDIFF(SECOND, '1980-01-01 00:00:00', NOW()) - p_NoOfDays * 86400;
END //

-- The user-input subscriptions (stamps from MinRange on) carried into this session are dated today.
CREATE OR REPLACE PROCEDURE usp_NesperUpdateOnStartup(IN p_MinRange BIGINT)
BEGIN
  UPDATE tbl_NesperAlertQueries
     SET SubscribedOn = TIMESTAMPDIFF(SECOND, '1980-01-01 00:00:00', NOW())
   WHERE QueryStampId >= p_MinRange;
END //
DELIMITER ;
