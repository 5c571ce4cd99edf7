-- The site's database: role, database, schema and sample rows, created or brought up to date.
-- Run as the postgres superuser: psql -v ON_ERROR_STOP=1 -f OdinWeb.sql
SELECT 'CREATE ROLE odinweb LOGIN PASSWORD ''odinweb''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'odinweb')\gexec
SELECT 'CREATE DATABASE odinweb OWNER odinweb' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'odinweb')\gexec
\connect odinweb
SET ROLE odinweb;

DROP FUNCTION IF EXISTS selExchInstrSecID(text, text, text, text, text);
DROP TABLE IF EXISTS scrip, security_info, spos_status;

-- The scrip master (Scrip.GetLookupFromDb).
CREATE TABLE scrip (
    MarketSegmentId int NOT NULL,
    TokenNo int NOT NULL,
    ExchangeSegmentId int NOT NULL,
    ExchangeName text NOT NULL,
    InstrumentName text NOT NULL,
    Symbol text NOT NULL,
    Series text NOT NULL DEFAULT '',
    ExpiryDate text NOT NULL DEFAULT '',
    StrikePrice text NOT NULL DEFAULT '',
    OptionType text NOT NULL DEFAULT '',
    PRIMARY KEY (MarketSegmentId, TokenNo)
);

-- The security data (Scrip.GetSecurityInfoData): amounts in paise or hundredths, dates in seconds since 1 January 1980 (0 for none).
CREATE TABLE security_info (
    ExchangeSegmentId int NOT NULL,
    TokenNo int NOT NULL,
    sSecurityDesc text NOT NULL,
    nInstrumentType text NOT NULL,
    sISINCode text NOT NULL DEFAULT '',
    nRegularLot int NOT NULL,
    nPriceTick int NOT NULL,
    nIssuedCapital bigint NOT NULL,
    nFaceValue int NOT NULL,
    nFreezePercent int NOT NULL,
    nMarginMultiplier int,
    nIntrinsicValue int NOT NULL DEFAULT 0,
    nBookClosureStartDate int NOT NULL DEFAULT 0,
    nBookClosureEndDate int NOT NULL DEFAULT 0,
    nNormal_SecurityStatus text NOT NULL,
    SPOS int NOT NULL DEFAULT 0,
    SPOSTYPE int NOT NULL DEFAULT 0,
    nExDate int NOT NULL DEFAULT 0,
    sRemarks text NOT NULL DEFAULT '',
    nPriceQuotFactor int NOT NULL DEFAULT 0,
    InstrumentCode text NOT NULL DEFAULT '',
    Status text NOT NULL DEFAULT '',
    SettlementType text NOT NULL DEFAULT '',
    CreditRating text NOT NULL DEFAULT '',
    CouponFrequency text NOT NULL DEFAULT '',
    CouponRate text NOT NULL DEFAULT '',
    DaysInYear text NOT NULL DEFAULT '',
    DaysInMonth text NOT NULL DEFAULT '',
    MathcingType text NOT NULL DEFAULT '',
    ValueMethod text NOT NULL DEFAULT '',
    LastInterestPaymentDate text NOT NULL DEFAULT '',
    NextInterestPaymentDate text NOT NULL DEFAULT '',
    MaturityDate text NOT NULL DEFAULT '',
    PRIMARY KEY (ExchangeSegmentId, TokenNo)
);

-- The transaction data's special pre-open status (Scrip.GetMCXSXSPOSStatus).
CREATE TABLE spos_status (
    ExchangeSegmentId int NOT NULL,
    TokenNo int NOT NULL,
    SPOSStatus int NOT NULL,
    PRIMARY KEY (ExchangeSegmentId, TokenNo)
);

-- The FT security information of the scrips that match; '0' stands for any.
CREATE FUNCTION selExchInstrSecID(p_exchange text, p_market_segment text, p_instrument text, p_symbol text, p_security_code text)
RETURNS TABLE (DefaultDesc text, Type_Code text, ISIN text, size_ int, PriceTick numeric, TOTALLISTEDSHARES text, FACEVALUE text,
    QUANTITYFREEZE text, MARGIN text, EXMULTIPLIER int, PREOPENINGSTATUS_ text, SPECIALPREOPENINGSTATUS_ text, AUCTIONSTATUS text,
    pcauction text, AUCTIONSTARTDATE text, AUCTIONENDDATE text, EXCDATE_ text, Purpose_ text, InstrumentCode text, Status_ text,
    ValueMethodology text, MatchingType text, SettlementType text, CreditRating text, InterestRate text, InterestFrequency text,
    LastInterestPaymentDate text, NextInterestPaymentDate text, DaysInYear text, DaysInMonth text, MaturityDate text)
LANGUAGE sql STABLE AS $$
    SELECT i.sSecurityDesc, i.nInstrumentType, i.sISINCode, i.nRegularLot, round(i.nPriceTick / 100.0, 2),
        to_char(i.nIssuedCapital, 'FM999,999,999,999,990.00'), to_char(i.nFaceValue / 100.0, 'FM999999990.00'),
        to_char(i.nFreezePercent / 100.0, 'FM990.00') || '%', to_char(i.nMarginMultiplier / 100.0, 'FM990.00'), i.nIntrinsicValue,
        i.nNormal_SecurityStatus,
        CASE WHEN (i.SPOS = 12 AND i.SPOSTYPE = 12) OR p.SPOSStatus IS NOT NULL THEN 'Yes' ELSE 'No' END,
        CASE WHEN i.nPriceQuotFactor = 5 OR i.SPOSTYPE = 12 THEN 'Yes' ELSE 'No' END,
        CASE WHEN i.SPOS = 2 AND i.SPOSTYPE = 2 THEN 'Yes' ELSE 'No' END,
        CASE WHEN i.nBookClosureStartDate = 0 THEN '' ELSE to_char(timestamp '1980-01-01' + i.nBookClosureStartDate * interval '1 second', 'DDMonYYYY') END,
        CASE WHEN i.nBookClosureEndDate = 0 THEN '' ELSE to_char(timestamp '1980-01-01' + i.nBookClosureEndDate * interval '1 second', 'DDMonYYYY') END,
        CASE WHEN i.nExDate = 0 THEN '' ELSE to_char(timestamp '1980-01-01' + i.nExDate * interval '1 second', 'DDMonYYYY') END,
        i.sRemarks, i.InstrumentCode, i.Status, i.ValueMethod, i.MathcingType, i.SettlementType, i.CreditRating, i.CouponRate,
        i.CouponFrequency, i.LastInterestPaymentDate, i.NextInterestPaymentDate, i.DaysInYear, i.DaysInMonth, i.MaturityDate
    FROM scrip s
    JOIN security_info i ON i.ExchangeSegmentId = s.ExchangeSegmentId AND i.TokenNo = s.TokenNo
    LEFT JOIN spos_status p ON p.ExchangeSegmentId = s.ExchangeSegmentId AND p.TokenNo = s.TokenNo
    WHERE (p_exchange = '0' OR s.ExchangeName = p_exchange)
        AND (p_market_segment = '0' OR s.MarketSegmentId = p_market_segment::int)
        AND (p_instrument = '0' OR s.InstrumentName = p_instrument)
        AND (p_symbol = '0' OR s.Symbol = p_symbol)
        AND (p_security_code = '0' OR s.TokenNo = p_security_code::int)
    ORDER BY s.MarketSegmentId, s.TokenNo
$$;

-- Sample rows: an NSE equity (CM = 1), a BSE equity (BSECM = 3), an MCXSXCM equity (17) with a special
-- pre-open status, and an MSE-FIM debt security (MSEFIMDEBT = 21); segment ids as in TradingConstants.
INSERT INTO scrip (MarketSegmentId, TokenNo, ExchangeSegmentId, ExchangeName, InstrumentName, Symbol, Series, ExpiryDate) VALUES
    (1, 2885, 1, 'NSE', 'EQUITIES', 'RELIANCE', 'EQ', ''),
    (3, 532540, 3, 'BSE', 'EQUITIES', 'TCS', 'A', ''),
    (17, 3001, 17, 'MSE', 'EQUITIES', 'MSEI', 'EQ', ''),
    (21, 5001, 21, 'MSE-FIM', 'DEBT', 'NHAI30', 'N1', '15Mar2030');

INSERT INTO security_info (ExchangeSegmentId, TokenNo, sSecurityDesc, nInstrumentType, sISINCode, nRegularLot, nPriceTick,
    nIssuedCapital, nFaceValue, nFreezePercent, nMarginMultiplier, nIntrinsicValue, nBookClosureStartDate, nBookClosureEndDate,
    nNormal_SecurityStatus, SPOS, SPOSTYPE, nExDate, sRemarks, nPriceQuotFactor) VALUES
    (1, 2885, 'RELIANCE INDUSTRIES LTD', 'EQUITY', 'INE002A01018', 1, 5, 13532472634, 1000, 2000, 1250, 1,
        1471132800, 1471219200, 'Enable', 0, 0, 1471046400, 'DIVIDEND', 5),
    (3, 532540, 'TATA CONSULTANCY SERVICES LTD', 'EQUITY', 'INE467B01029', 1, 5, 3618087518, 100, 2000, 1500, 1,
        1468627200, 1468713600, 'Disable', 0, 0, 1468627200, 'INTERIM DIVIDEND', 1),
    (17, 3001, 'METROPOLITAN STOCK EXCHANGE OF INDIA LTD', 'EQUITY', '', 1, 1, 4800000000, 100, 2000, 2000, 1,
        0, 0, 'Disable', 0, 0, 0, 'AGM', 1);

INSERT INTO security_info (ExchangeSegmentId, TokenNo, sSecurityDesc, nInstrumentType, sISINCode, nRegularLot, nPriceTick,
    nIssuedCapital, nFaceValue, nFreezePercent, nMarginMultiplier, nNormal_SecurityStatus, InstrumentCode, Status, SettlementType,
    CreditRating, CouponFrequency, CouponRate, DaysInYear, DaysInMonth, MathcingType, ValueMethod, LastInterestPaymentDate,
    NextInterestPaymentDate, MaturityDate) VALUES
    (21, 5001, 'NHAI 7.50% BOND 2030', 'DEBT', 'INE906B07HK2', 1, 1, 50000000000, 100000, 1000, NULL, 'Disable', 'CB', 'Active',
        'T+1', 'AAA', 'Half Yearly', '7.50', '365', '30', 'Continuous', 'Clean Price', '15Sep2026', '15Mar2027', '15Mar2030');

INSERT INTO spos_status (ExchangeSegmentId, TokenNo, SPOSStatus) VALUES (17, 3001, 1);
