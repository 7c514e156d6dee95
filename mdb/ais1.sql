-- Database of the program (mdb/ais1.mdb), as SQLite: the build runs this file through sqlite3 to make
-- <output>/mdb/ais1.mdb. Column types are the Jet types the program reads back: INTEGER (Long), TEXT
-- (Text/Memo), YESNO (Yes/No, stored 1/0), DATETIME ('yyyy/MM/dd HH:mm:ss'), CURRENCY, DOUBLE, BLOB.
-- Keys are given by the program (max + 1); no table has an automatic key.

-- versions: ORDER_ID 0 = database, 1 = site-making data (VersionUpControl)
CREATE TABLE DT_VERSION (
    ORDER_ID INTEGER,
    MAJOR_VERSION INTEGER,
    MINOR_VERSION INTEGER,
    RELEASE_VERSION INTEGER
);
-- layout patterns chosen by the display flags (P0102, S0104, S0206); H_MENU_POSI_KBN '1' top / '2' bottom
CREATE TABLE DT_LAYOUT_PATTERN (
    LAYOUT_PATTERN_ID INTEGER,
    HEADER_DISP_KBN YESNO,
    H_MENU_AREA_DISP_KBN YESNO,
    MAIN_IMAGE_DISP_KBN YESNO,
    L_MENU1_DISP_KBN YESNO,
    L_MENU2_DISP_KBN YESNO,
    MAIN_ARTICLE_DISP_KBN YESNO,
    FTTA_DISP_KBN YESNO,
    H_MENU_POSI_KBN TEXT
);
-- colour themes (P0110); SETTING_ID 1 background, 2 text, 3 link, 4 link selected, 5 link visited; theme 0 has one pattern, the others six
CREATE TABLE DT_COLOR_SET (
    THEME_ID INTEGER,
    THEME_NAME TEXT,
    PATTERN_ID INTEGER,
    SETTING_ID INTEGER,
    RED INTEGER,
    GREEN INTEGER,
    BLUE INTEGER
);
-- steps of each site-data job (B0101 DAOs, AppUpdate_1_10_00/1_20_01/1_50_00)
CREATE TABLE DT_UNITING_JOB_SCHEDULE_PATTERN (
    JOB_ID INTEGER,
    STEP_NO INTEGER,
    TASK_ID INTEGER,
    RELATIVE_PATH TEXT,
    FILE_NAME TEXT,
    SEQ_NO INTEGER
);
-- jobs a screen (function) marks for the next data creation (JobSchedule, AppUpdate_1_30_00)
CREATE TABLE DT_UNITING_JOB_CONTROL (
    DISP_ID TEXT,
    FUNCTION_ID TEXT,
    JOB_ID INTEGER
);
-- sites and their servers (P0702, S0607, SaveAs, B0101ServerDataAccess)
CREATE TABLE DT_SERVER (
    SITE_ID INTEGER,
    SITE_NAME TEXT,
    FOLDER_NAME TEXT,
    FTP_ADDR TEXT,
    HTML_INIT_FOLDER TEXT,
    URL TEXT,
    PERL_PATH TEXT,
    SENDMAIL_PATH TEXT,
    FTPID TEXT,
    PASSWD TEXT,
    SSL_USE YESNO,
    SSL_SITE_INIT_FOLDER TEXT,
    SSL_SITE_ADDR TEXT,
    MAX_CAPA_SITE INTEGER,
    MAIL_ADDRESS TEXT
);
-- site information (S0601); 14 columns before 1.60.01 added HEADER_ADDITION (AppUpdate_1_60_01 counts them); RESERVED1 stands for the one base column the code does not name
CREATE TABLE DT_SITE (
    SITE_ID INTEGER,
    TITLE TEXT,
    OUTLINE_SITE TEXT,
    KEYWORD1 TEXT,
    KEYWORD2 TEXT,
    KEYWORD3 TEXT,
    KEYWORD4 TEXT,
    KEYWORD5 TEXT,
    KEYWORD6 TEXT,
    KEYWORD7 TEXT,
    KEYWORD8 TEXT,
    KEYWORD9 TEXT,
    KEYWORD10 TEXT,
    RESERVED1 TEXT,
    HEADER_ADDITION TEXT
);
-- start mode: START_MODE 'N' normal / 'A' administrator (P0002)
CREATE TABLE DT_MODE_SELECT (
    SITE_ID INTEGER,
    START_MODE TEXT,
    NEXT_DISP_FLG YESNO
);
-- administrator password; LIMITING_OPERATION 'P' none / 'A' admin mode / 'S' every site selection (S0612)
CREATE TABLE DT_PASSWORD (
    SITE_ID INTEGER,
    ADMIN_PASSWORD TEXT,
    LIMITING_OPERATION TEXT,
    COOKIE_PROCESS YESNO
);
-- style sheet (S0103)
CREATE TABLE DT_STYLE_SHEET (
    SITE_ID INTEGER,
    STYLE_SHEET TEXT
);
-- tax: TAX 'I' included / 'O' excluded, FRACTION_COMPU_METHOD 'D' down / 'R' round / 'U' up (S0307)
CREATE TABLE DT_TAX (
    SITE_ID INTEGER,
    TAX TEXT,
    TAX_RATE DOUBLE,
    FRACTION_COMPU_METHOD TEXT,
    DISP_PRICE YESNO,
    MARK_TAX TEXT,
    CHAR_COLOR TEXT
);
-- registered users of the generated site (S0606); USER_ID holds UTF-16 bytes
CREATE TABLE DT_USER (
    SITE_ID INTEGER,
    USER_ID BLOB,
    USER_PASSWORD TEXT,
    USER_NAME TEXT,
    INSERT_DAY DATETIME,
    REMARKS TEXT
);
-- jobs to run: JOB_ID 1-100 preview, 101-200 real, 201-300 test (B0101 DAOs, JobSchedule)
CREATE TABLE DT_UNITING_JOB_SCHEDULE (
    SITE_ID INTEGER,
    JOB_ID INTEGER,
    EXEC_FLG YESNO
);
-- blog settings (S0401; inferred from S0401ModuleBlog: BlogFlg, BlogUri, Title)
CREATE TABLE DT_MODULE_BLOG (
    SITE_ID INTEGER,
    BLOG_FLG YESNO,
    BLOG_URI TEXT,
    TITLE TEXT
);
-- the directories and files last uploaded, per target site: TARGET_SITE 1 main, 2 test, 0 blog (P0902Logic)
CREATE TABLE DT_SITE_FILE (
    SITE_ID INTEGER,
    TARGET_SITE INTEGER,
    LOCAL_FULL_PATH TEXT,
    SERVER_FULL_PATH TEXT,
    FILE_SIZE INTEGER,
    LAST_UPDATE DATETIME
);
-- site layout (S0101, S0604, S0104/S0206 join)
CREATE TABLE DT_LAYOUT (
    SITE_ID INTEGER,
    LAYOUT_PATTERN_ID INTEGER,
    WHOLE_DISP_POSI TEXT,
    PAGE_BLANK_LEFT INTEGER,
    PAGE_BLANK_TOP INTEGER,
    WHOLE_WIDTH_VALUE INTEGER,
    WHOLE_WIDTH_UNIT TEXT,
    BASIC_FONT_KIND TEXT,
    SIZE_KIND TEXT,
    BKCOLOR TEXT,
    BKGRND_IMG_PATH TEXT,
    BKGRND_IMG_PROCESS TEXT,
    EDIT_BKCOLOR TEXT,
    EDIT_BKGRND_IMG TEXT,
    EDIT_BKGRND_IMG_PROCESS TEXT,
    CHAR_COLOR TEXT,
    CHAR_CLR_LINK_UNVISIT TEXT,
    CHAR_CLR_LINK_SELECT TEXT,
    CHAR_CLR_LINK_VISIT TEXT,
    LINK_CHAR_UNDER_LINE TEXT,
    LINK_CHAR_BKCOLOR TEXT
);
-- header area (P0103 data access in 027)
CREATE TABLE DT_LAYOUT_HEADER (
    SITE_ID INTEGER,
    SET_MODE TEXT,
    HEADER_TEXT TEXT,
    TEXT_POSITION TEXT,
    HEADER_HEIGHT INTEGER,
    IMAGE_SETTING TEXT,
    LINK_AHEAD TEXT,
    WINDOW_OPR YESNO,
    FREE_SET_CONTENT TEXT
);
-- main image area (P0105)
CREATE TABLE DT_LAYOUT_MAIN (
    SITE_ID INTEGER,
    SET_MODE TEXT,
    IMAGE_SETTING TEXT,
    LINK_AHEAD TEXT,
    WINDOW_OPR YESNO,
    FREE_SET_CONTENT TEXT
);
-- side menu 1 (029)
CREATE TABLE DT_LAYOUT_HMENU1 (
    SITE_ID INTEGER,
    SET_MODE TEXT,
    DISP_POSITION TEXT,
    MODULE_INTERVAL INTEGER,
    MENU_WIDTH INTEGER,
    MENU_WIDTH_UNIT TEXT,
    BKCOLOR TEXT,
    FREE_SET_CONTENT TEXT
);
-- side menu 2 (030)
CREATE TABLE DT_LAYOUT_HMENU2 (
    SITE_ID INTEGER,
    SET_MODE TEXT,
    DISP_POSITION TEXT,
    MODULE_INTERVAL INTEGER,
    MENU_WIDTH INTEGER,
    MENU_WIDTH_UNIT TEXT,
    BKCOLOR TEXT,
    FREE_SET_CONTENT TEXT
);
-- horizontal menu: PAGE_LINK_AHEADn are page ids (P0104)
CREATE TABLE DT_LAYOUT_WMENU (
    SITE_ID INTEGER,
    SET_MODE TEXT,
    BKCOLOR TEXT,
    PAGE_LINK_AHEAD1 INTEGER,
    PAGE_LINK_AHEAD2 INTEGER,
    PAGE_LINK_AHEAD3 INTEGER,
    PAGE_LINK_AHEAD4 INTEGER,
    PAGE_LINK_AHEAD5 INTEGER,
    FREE_SET_CONTENT TEXT
);
-- parts area (031)
CREATE TABLE DT_LAYOUT_PARTS (
    SITE_ID INTEGER,
    DISP_POSITION TEXT,
    MODULE_INTERVAL INTEGER,
    PARTS_WIDTH INTEGER,
    PARTS_WIDTH_UNIT TEXT
);
-- footer area (032)
CREATE TABLE DT_LAYOUT_FOOTER (
    SITE_ID INTEGER,
    SET_MODE TEXT,
    FOOTER_TEXT TEXT,
    FONT_KIND TEXT,
    SIZE_KIND TEXT,
    DISP_POSITION TEXT,
    CHAR_COLOR TEXT,
    BKCOLOR TEXT,
    FREE_SET_CONTENT TEXT
);
-- pages: PAGE_KIND 0 category, 1 top, 2 detail, 3 lower (free pages), 4 inquiry, 5 cart (outside link), 6 order, 7 order complete (item inquiry); TREE_ADDR three digits per level; 21 columns before 1.60.01 added the last two (AppUpdate_1_60_01 counts them); OUTLINE_PAGE and KEYWORD1-10 stand for the ten base columns the code does not name, after DT_SITE's site information that SITE_INFO_INHERIT_FLG inherits
CREATE TABLE DT_PAGE (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    PAGE_NAME TEXT,
    PAGE_KIND INTEGER,
    TREE_ADDR TEXT,
    OPENING_FLG YESNO,
    ATTESTATION_FLG YESNO,
    SITE_INFO_INHERIT_FLG YESNO,
    TITLE TEXT,
    OUTLINE_PAGE TEXT,
    KEYWORD1 TEXT,
    KEYWORD2 TEXT,
    KEYWORD3 TEXT,
    KEYWORD4 TEXT,
    KEYWORD5 TEXT,
    KEYWORD6 TEXT,
    KEYWORD7 TEXT,
    KEYWORD8 TEXT,
    KEYWORD9 TEXT,
    KEYWORD10 TEXT,
    URL1 TEXT,
    HEADER_ADDITION TEXT,
    SITE_HEADER_ADDITION_INHERIT_FLG YESNO
);
-- free (kind 1-3) page settings (S0201)
CREATE TABLE DT_PAGE_FREE (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    BKCOLOR TEXT,
    BKGRND_IMG_PATH TEXT,
    DIS_NUM_PAGE INTEGER,
    PAGE_TURNING_NEXT TEXT,
    PAGE_TURNING_LAST TEXT
);
-- inquiry (kind 4) page settings: background and the application mail (S0203)
CREATE TABLE DT_PAGE_INQUIRY (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    BKCOLOR TEXT,
    BKGRND_IMG_PATH TEXT,
    RECIEVE_MAIL TEXT,
    MAIL_SUBJECT TEXT,
    MAIL_HEADER TEXT,
    MAIL_FOOTER TEXT
);
-- kind 5 page link (S0204)
CREATE TABLE DT_PAGE_OUTSIDE_LINK (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    LINK_AHEAD TEXT,
    WINDOW_OPR YESNO
);
-- kind 6 page settings (S0205; as DT_PAGE_ITEM_INQUIRY without the mail columns)
CREATE TABLE DT_PAGE_ITEM_SALE (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    PAGE_BGCOLOR TEXT,
    PAGE_BACKGROUND_FILE TEXT,
    COM_NUM_PAGE INTEGER,
    CMD_ITEM_FRM_THICK INTEGER,
    CMD_ITEM_FRM_CLR TEXT,
    BKCOLOR_BRAND_NAME TEXT,
    BKCOLOR_CMD_ITEM_FRM TEXT,
    PAGE_TURNING_NEXT TEXT,
    PAGE_TURNING_LAST TEXT
);
-- kind 7 page settings (S0206)
CREATE TABLE DT_PAGE_ITEM_INQUIRY (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    PAGE_BGCOLOR TEXT,
    PAGE_BACKGROUND_FILE TEXT,
    COM_NUM_PAGE INTEGER,
    CMD_ITEM_FRM_THICK INTEGER,
    CMD_ITEM_FRM_CLR TEXT,
    BKCOLOR_BRAND_NAME TEXT,
    BKCOLOR_CMD_ITEM_FRM TEXT,
    PAGE_TURNING_NEXT TEXT,
    PAGE_TURNING_LAST TEXT,
    RECIEVE_MAIL TEXT,
    MAIL_SUBJECT TEXT,
    MAIL_HEADER TEXT,
    MAIL_FOOTER TEXT,
    COMMENT1 TEXT
);
-- optional item columns shown on a kind 6 page (P0310)
CREATE TABLE DT_PAGE_ITEM_SALE_VIEW (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    ARBITRARY_ITEM1 YESNO,
    ARBITRARY_ITEM2 YESNO,
    ARBITRARY_ITEM3 YESNO,
    ARBITRARY_ITEM4 YESNO,
    ARBITRARY_ITEM5 YESNO,
    ARBITRARY_ITEM6 YESNO,
    ARBITRARY_ITEM7 YESNO,
    ARBITRARY_ITEM8 YESNO
);
-- optional item columns shown on a kind 7 page (P0310)
CREATE TABLE DT_PAGE_ITEM_INQUIRY_VIEW (
    SITE_ID INTEGER,
    PAGE_ID INTEGER,
    ARBITRARY_ITEM1 YESNO,
    ARBITRARY_ITEM2 YESNO,
    ARBITRARY_ITEM3 YESNO,
    ARBITRARY_ITEM4 YESNO,
    ARBITRARY_ITEM5 YESNO,
    ARBITRARY_ITEM6 YESNO,
    ARBITRARY_ITEM7 YESNO,
    ARBITRARY_ITEM8 YESNO
);
-- free-page parts (S0201, M0001)
CREATE TABLE DT_PARTS (
    SITE_ID INTEGER,
    PARTS_ID INTEGER,
    PAGE_ID INTEGER,
    PARTS_NAME TEXT,
    PARTS_STOCK_DISP INTEGER,
    MAIN_ARTICLE_DISP INTEGER,
    PART_DOC TEXT
);
-- items placed on a kind 6 page (S0205, S0301)
CREATE TABLE DT_PARTS_ITEM (
    SITE_ID INTEGER,
    PARTS_ID INTEGER,
    PAGE_ID INTEGER,
    CMD_BASIC_ID TEXT,
    MAIN_ARTICLE_DISP INTEGER
);
-- items placed on a kind 7 page (S0206, S0301)
CREATE TABLE DT_PARTS_ITEM_INQUIRY (
    SITE_ID INTEGER,
    PARTS_ID INTEGER,
    PAGE_ID INTEGER,
    CMD_BASIC_ID TEXT,
    MAIN_ARTICLE_DISP INTEGER
);
-- inquiry-page input parts, on a page or in the stock (PAGE_ID NULL) (S0203, P0203, M0001)
CREATE TABLE DT_PARTS_INQUIRY (
    SITE_ID INTEGER,
    PARTS_ID INTEGER,
    PAGE_ID INTEGER,
    PARTS_STOCK_DISP INTEGER,
    MAIN_ARTICLE_DISP INTEGER,
    ITEM_NAME TEXT,
    ICON_PATH TEXT,
    INPUT_TYPE TEXT,
    NUM_CHAR INTEGER,
    NUMBER_LINES INTEGER,
    CHOICES TEXT,
    INDISPENSABLE_FLG YESNO,
    OPENING_FLG YESNO
);
-- modules: MODULE_TYPE 'F' free, 'P' pickup, 'D' default; SIDE_KBN 'S' stock, 'L' vertical menu 1, 'R' vertical menu 2 (014, S0104)
CREATE TABLE DT_MODULE (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    MODULE_NAME TEXT,
    MODULE_TYPE TEXT,
    MODULE_STOCK_DISP INTEGER,
    SIDEBAR_DISP INTEGER,
    SIDE_KBN TEXT
);
-- free module HTML (P0111)
CREATE TABLE DT_MODULE_FREE (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    HTML TEXT
);
-- company profile module (P0117)
CREATE TABLE DT_MODULE_PROFILE (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    FONT_KIND TEXT,
    SIZE_KIND TEXT,
    CHAR_COLOR TEXT,
    BKCOLOR TEXT,
    IMAGE_SETTING TEXT,
    PAGE_ID INTEGER,
    VIEW_COMMENT TEXT
);
-- slide show module (P0120)
CREATE TABLE DT_MODULE_SLIDESHOW (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    SHOW_TITLE TEXT,
    CHANGE_INTERVAL INTEGER,
    IMAGE_PATH1 TEXT,
    IMAGE_PATH2 TEXT,
    IMAGE_PATH3 TEXT,
    IMAGE_PATH4 TEXT,
    IMAGE_PATH5 TEXT,
    IMAGE_PATH6 TEXT,
    IMAGE_PATH7 TEXT,
    IMAGE_PATH8 TEXT
);
-- item list module (P0112)
CREATE TABLE DT_MODULE_ITEM_LIST (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    FONT_KIND TEXT,
    SIZE_KIND TEXT,
    CHAR_COLOR TEXT,
    BKCOLOR TEXT,
    ICON_SETTING TEXT
);
-- category link module (034)
CREATE TABLE DT_MODULE_CATEGORY_LINK (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    FONT_KIND TEXT,
    SIZE_KIND TEXT,
    CHAR_COLOR TEXT,
    BKCOLOR TEXT,
    ICON_SETTING TEXT
);
-- page link module (P0114)
CREATE TABLE DT_MODULE_PAGE_LINK (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    DISP_SETTING TEXT,
    FONT_KIND TEXT,
    SIZE_KIND TEXT,
    CHAR_COLOR TEXT,
    BKCOLOR TEXT,
    CATEGORY_ICON TEXT,
    FIRST_ICON_SET TEXT,
    SECOND_ICON_SET TEXT
);
-- pickup item modules (S0301)
CREATE TABLE DT_MODULE_PICKUP_ITEM (
    SITE_ID INTEGER,
    MODULE_ID INTEGER,
    CMD_BASIC_ID TEXT,
    DISP_FORM TEXT
);
-- items; CMD_BASIC_ID is a numeric string (S0301, 052, P0004, S0307, P0307, P0310)
CREATE TABLE DT_ITEM (
    SITE_ID INTEGER,
    CMD_BASIC_ID TEXT,
    CMD_INSERT_DAY DATETIME,
    CMD_CATEGORY_ID INTEGER,
    PRODUCT_GRP_ID INTEGER,
    NAME_ARTICLES TEXT,
    NAME_KANA TEXT,
    CMD_FINDING TEXT,
    EXPLANATION TEXT,
    CMD_KEYWORD TEXT,
    PRICE CURRENCY,
    VARI_DISP YESNO,
    VARI_H_NAME TEXT,
    VARI_H_CLM1 TEXT,
    VARI_H_CLM2 TEXT,
    VARI_H_CLM3 TEXT,
    VARI_H_CLM4 TEXT,
    VARI_H_CLM5 TEXT,
    VARI_H_CLM6 TEXT,
    VARI_H_CLM7 TEXT,
    VARI_H_CLM8 TEXT,
    VARI_H_CLM9 TEXT,
    VARI_H_CLM10 TEXT,
    VARI_V_NAME TEXT,
    VARI_V_CLM1 TEXT,
    VARI_V_CLM2 TEXT,
    VARI_V_CLM3 TEXT,
    VARI_V_CLM4 TEXT,
    VARI_V_CLM5 TEXT,
    VARI_V_CLM6 TEXT,
    VARI_V_CLM7 TEXT,
    VARI_V_CLM8 TEXT,
    VARI_V_CLM9 TEXT,
    VARI_V_CLM10 TEXT,
    STOCK_SETTING_FLG YESNO,
    STOCK_AMOUNT_DISP YESNO,
    STOCK_TOTAL INTEGER,
    STOCK_NUMBER_ALERT INTEGER,
    PROCESS_OUT_STOCK YESNO,
    COMMENT_OUT_STOCK TEXT,
    NEW_ARRIVED_FLG YESNO,
    DELI_TYPE_ID INTEGER,
    SP_PRICE_FLAG YESNO,
    MONEY_SP_PRICE CURRENCY,
    MAX_ORDER_RECEIPTS INTEGER,
    SALES_BEGINNING DATETIME,
    SALES_TERM DATETIME,
    PUBLISHING_BEGINNING DATETIME,
    PUBLISHING_END DATETIME,
    ARBITRARY_ITEM1 TEXT,
    ARBITRARY_ITEM2 TEXT,
    ARBITRARY_ITEM3 TEXT,
    ARBITRARY_ITEM4 TEXT,
    ARBITRARY_ITEM5 TEXT,
    ARBITRARY_ITEM6 TEXT,
    ARBITRARY_ITEM7 TEXT,
    ARBITRARY_ITEM8 TEXT,
    CMD_IMAGE_URI_MAIN TEXT,
    CMD_IMAGE_SIZE_MAIN INTEGER,
    CMD_IMAGE_UNIT_MAIN TEXT,
    CMD_IMAGE_URI_SUB1 TEXT,
    CMD_IMAGE_SIZE_SUB1 INTEGER,
    CMD_IMAGE_UNIT_SUB1 TEXT,
    CMD_IMAGE_URI_SUB2 TEXT,
    CMD_IMAGE_SIZE_SUB2 INTEGER,
    CMD_IMAGE_UNIT_SUB2 TEXT,
    CMD_IMAGE_URI_NAIL TEXT,
    CMD_IMAGE_SIZE_NAIL INTEGER,
    CMD_IMAGE_UNIT_NAIL TEXT,
    RECOM_CMD_ID1 TEXT,
    RECOM_CMD_ID2 TEXT,
    RECOM_CMD_ID3 TEXT,
    RECOM_FLG YESNO,
    RECOM_DEGREE INTEGER,
    REVIEW_DISP YESNO,
    OPENING_TO_PUBLIC YESNO,
    INCLUDING_TAX_PRICE CURRENCY,
    MONEY_SP_PRICE_TAX CURRENCY
);
-- item categories, named by the user (P0309)
CREATE TABLE DT_ITEM_CATEGORY (
    SITE_ID INTEGER,
    CMD_CATEGORY_ID INTEGER,
    CMD_CATEGORY_NAME TEXT
);
-- item groups, named by the user (P0309, P0307)
CREATE TABLE DT_ITEM_GROUP (
    SITE_ID INTEGER,
    PRODUCT_GRP_ID INTEGER,
    CMD_CATEGORY_ID INTEGER,
    PRODUCT_GRP_NAME TEXT
);
-- names of the eight optional item columns (P0310)
CREATE TABLE DT_ITEM_FREE (
    SITE_ID INTEGER,
    ARBITRARY_ITEM_ID INTEGER,
    ARBITRARY_ITEM_NAME TEXT
);
-- item reviews (only deleted with their item in this code: S0301)
CREATE TABLE DT_ITEM_REVIEW (
    SITE_ID INTEGER,
    CMD_BASIC_ID TEXT
);
-- item variations (only deleted with their item in this code: S0301)
CREATE TABLE DT_ITEM_VARIATION (
    SITE_ID INTEGER,
    CMD_BASIC_ID TEXT
);
-- delivery types (P0004, S0305)
CREATE TABLE DT_CARRIAGE_TYPE (
    SITE_ID INTEGER,
    DELI_TYPE_ID INTEGER,
    DELI_TYPE_NAME TEXT
);
-- payment types (S0306)
CREATE TABLE DT_PAYMENT_TYPE (
    SITE_ID INTEGER,
    PAYMENT_TYPE_ID INTEGER,
    PAYMENT_TYPE_NAME TEXT
);
-- cart settings: the order mail, as the item inquiry page's mail columns (S0304)
CREATE TABLE DT_CART (
    SITE_ID INTEGER,
    RECIEVE_MAIL TEXT,
    MAIL_SUBJECT TEXT,
    MAIL_HEADER TEXT,
    MAIL_FOOTER TEXT
);

-- ===== masters
-- 1.60.6 for both, the version of this program, so a fresh start runs no version-up step
INSERT INTO DT_VERSION VALUES
    (0, 1, 60, 6),
    (1, 1, 60, 6);

-- every combination of header, horizontal menu area, main image and side menus 1 and 2; where the
-- horizontal menu is shown, one row for each position
INSERT INTO DT_LAYOUT_PATTERN VALUES
    (1, 1, 1, 1, 1, 1, 1, 1, '1'),
    (2, 1, 1, 1, 1, 1, 1, 1, '2'),
    (3, 1, 1, 1, 1, 0, 1, 1, '1'),
    (4, 1, 1, 1, 1, 0, 1, 1, '2'),
    (5, 1, 1, 1, 0, 1, 1, 1, '1'),
    (6, 1, 1, 1, 0, 1, 1, 1, '2'),
    (7, 1, 1, 1, 0, 0, 1, 1, '1'),
    (8, 1, 1, 1, 0, 0, 1, 1, '2'),
    (9, 1, 1, 0, 1, 1, 1, 1, '1'),
    (10, 1, 1, 0, 1, 1, 1, 1, '2'),
    (11, 1, 1, 0, 1, 0, 1, 1, '1'),
    (12, 1, 1, 0, 1, 0, 1, 1, '2'),
    (13, 1, 1, 0, 0, 1, 1, 1, '1'),
    (14, 1, 1, 0, 0, 1, 1, 1, '2'),
    (15, 1, 1, 0, 0, 0, 1, 1, '1'),
    (16, 1, 1, 0, 0, 0, 1, 1, '2'),
    (17, 1, 0, 1, 1, 1, 1, 1, '1'),
    (18, 1, 0, 1, 1, 0, 1, 1, '1'),
    (19, 1, 0, 1, 0, 1, 1, 1, '1'),
    (20, 1, 0, 1, 0, 0, 1, 1, '1'),
    (21, 1, 0, 0, 1, 1, 1, 1, '1'),
    (22, 1, 0, 0, 1, 0, 1, 1, '1'),
    (23, 1, 0, 0, 0, 1, 1, 1, '1'),
    (24, 1, 0, 0, 0, 0, 1, 1, '1'),
    (25, 0, 1, 1, 1, 1, 1, 1, '1'),
    (26, 0, 1, 1, 1, 1, 1, 1, '2'),
    (27, 0, 1, 1, 1, 0, 1, 1, '1'),
    (28, 0, 1, 1, 1, 0, 1, 1, '2'),
    (29, 0, 1, 1, 0, 1, 1, 1, '1'),
    (30, 0, 1, 1, 0, 1, 1, 1, '2'),
    (31, 0, 1, 1, 0, 0, 1, 1, '1'),
    (32, 0, 1, 1, 0, 0, 1, 1, '2'),
    (33, 0, 1, 0, 1, 1, 1, 1, '1'),
    (34, 0, 1, 0, 1, 1, 1, 1, '2'),
    (35, 0, 1, 0, 1, 0, 1, 1, '1'),
    (36, 0, 1, 0, 1, 0, 1, 1, '2'),
    (37, 0, 1, 0, 0, 1, 1, 1, '1'),
    (38, 0, 1, 0, 0, 1, 1, 1, '2'),
    (39, 0, 1, 0, 0, 0, 1, 1, '1'),
    (40, 0, 1, 0, 0, 0, 1, 1, '2'),
    (41, 0, 0, 1, 1, 1, 1, 1, '1'),
    (42, 0, 0, 1, 1, 0, 1, 1, '1'),
    (43, 0, 0, 1, 0, 1, 1, 1, '1'),
    (44, 0, 0, 1, 0, 0, 1, 1, '1'),
    (45, 0, 0, 0, 1, 1, 1, 1, '1'),
    (46, 0, 0, 0, 1, 0, 1, 1, '1'),
    (47, 0, 0, 0, 0, 1, 1, 1, '1'),
    (48, 0, 0, 0, 0, 0, 1, 1, '1');

INSERT INTO DT_COLOR_SET VALUES
    (0, 'スタンダード', 1, 1, 255, 255, 255),
    (0, 'スタンダード', 1, 2, 0, 0, 0),
    (0, 'スタンダード', 1, 3, 0, 0, 255),
    (0, 'スタンダード', 1, 4, 255, 0, 0),
    (0, 'スタンダード', 1, 5, 128, 0, 128),
    (1, 'ブルー', 1, 1, 240, 248, 255),
    (1, 'ブルー', 1, 2, 0, 0, 64),
    (1, 'ブルー', 1, 3, 0, 51, 204),
    (1, 'ブルー', 1, 4, 255, 102, 0),
    (1, 'ブルー', 1, 5, 102, 51, 153),
    (1, 'ブルー', 2, 1, 224, 238, 255),
    (1, 'ブルー', 2, 2, 0, 0, 64),
    (1, 'ブルー', 2, 3, 0, 51, 204),
    (1, 'ブルー', 2, 4, 255, 102, 0),
    (1, 'ブルー', 2, 5, 102, 51, 153),
    (1, 'ブルー', 3, 1, 204, 229, 255),
    (1, 'ブルー', 3, 2, 0, 0, 64),
    (1, 'ブルー', 3, 3, 0, 51, 204),
    (1, 'ブルー', 3, 4, 255, 102, 0),
    (1, 'ブルー', 3, 5, 102, 51, 153),
    (1, 'ブルー', 4, 1, 179, 214, 255),
    (1, 'ブルー', 4, 2, 0, 0, 64),
    (1, 'ブルー', 4, 3, 0, 51, 204),
    (1, 'ブルー', 4, 4, 255, 102, 0),
    (1, 'ブルー', 4, 5, 102, 51, 153),
    (1, 'ブルー', 5, 1, 230, 240, 250),
    (1, 'ブルー', 5, 2, 0, 0, 64),
    (1, 'ブルー', 5, 3, 0, 51, 204),
    (1, 'ブルー', 5, 4, 255, 102, 0),
    (1, 'ブルー', 5, 5, 102, 51, 153),
    (1, 'ブルー', 6, 1, 210, 225, 245),
    (1, 'ブルー', 6, 2, 0, 0, 64),
    (1, 'ブルー', 6, 3, 0, 51, 204),
    (1, 'ブルー', 6, 4, 255, 102, 0),
    (1, 'ブルー', 6, 5, 102, 51, 153),
    (2, 'グリーン', 1, 1, 240, 255, 240),
    (2, 'グリーン', 1, 2, 0, 48, 0),
    (2, 'グリーン', 1, 3, 0, 102, 51),
    (2, 'グリーン', 1, 4, 204, 102, 0),
    (2, 'グリーン', 1, 5, 85, 107, 47),
    (2, 'グリーン', 2, 1, 224, 248, 224),
    (2, 'グリーン', 2, 2, 0, 48, 0),
    (2, 'グリーン', 2, 3, 0, 102, 51),
    (2, 'グリーン', 2, 4, 204, 102, 0),
    (2, 'グリーン', 2, 5, 85, 107, 47),
    (2, 'グリーン', 3, 1, 204, 238, 204),
    (2, 'グリーン', 3, 2, 0, 48, 0),
    (2, 'グリーン', 3, 3, 0, 102, 51),
    (2, 'グリーン', 3, 4, 204, 102, 0),
    (2, 'グリーン', 3, 5, 85, 107, 47),
    (2, 'グリーン', 4, 1, 232, 245, 220),
    (2, 'グリーン', 4, 2, 0, 48, 0),
    (2, 'グリーン', 4, 3, 0, 102, 51),
    (2, 'グリーン', 4, 4, 204, 102, 0),
    (2, 'グリーン', 4, 5, 85, 107, 47),
    (2, 'グリーン', 5, 1, 215, 235, 200),
    (2, 'グリーン', 5, 2, 0, 48, 0),
    (2, 'グリーン', 5, 3, 0, 102, 51),
    (2, 'グリーン', 5, 4, 204, 102, 0),
    (2, 'グリーン', 5, 5, 85, 107, 47),
    (2, 'グリーン', 6, 1, 245, 250, 235),
    (2, 'グリーン', 6, 2, 0, 48, 0),
    (2, 'グリーン', 6, 3, 0, 102, 51),
    (2, 'グリーン', 6, 4, 204, 102, 0),
    (2, 'グリーン', 6, 5, 85, 107, 47),
    (3, 'オレンジ', 1, 1, 255, 248, 240),
    (3, 'オレンジ', 1, 2, 64, 32, 0),
    (3, 'オレンジ', 1, 3, 204, 85, 0),
    (3, 'オレンジ', 1, 4, 0, 102, 204),
    (3, 'オレンジ', 1, 5, 139, 69, 19),
    (3, 'オレンジ', 2, 1, 255, 239, 219),
    (3, 'オレンジ', 2, 2, 64, 32, 0),
    (3, 'オレンジ', 2, 3, 204, 85, 0),
    (3, 'オレンジ', 2, 4, 0, 102, 204),
    (3, 'オレンジ', 2, 5, 139, 69, 19),
    (3, 'オレンジ', 3, 1, 255, 228, 196),
    (3, 'オレンジ', 3, 2, 64, 32, 0),
    (3, 'オレンジ', 3, 3, 204, 85, 0),
    (3, 'オレンジ', 3, 4, 0, 102, 204),
    (3, 'オレンジ', 3, 5, 139, 69, 19),
    (3, 'オレンジ', 4, 1, 253, 245, 230),
    (3, 'オレンジ', 4, 2, 64, 32, 0),
    (3, 'オレンジ', 4, 3, 204, 85, 0),
    (3, 'オレンジ', 4, 4, 0, 102, 204),
    (3, 'オレンジ', 4, 5, 139, 69, 19),
    (3, 'オレンジ', 5, 1, 255, 235, 205),
    (3, 'オレンジ', 5, 2, 64, 32, 0),
    (3, 'オレンジ', 5, 3, 204, 85, 0),
    (3, 'オレンジ', 5, 4, 0, 102, 204),
    (3, 'オレンジ', 5, 5, 139, 69, 19),
    (3, 'オレンジ', 6, 1, 250, 240, 230),
    (3, 'オレンジ', 6, 2, 64, 32, 0),
    (3, 'オレンジ', 6, 3, 204, 85, 0),
    (3, 'オレンジ', 6, 4, 0, 102, 204),
    (3, 'オレンジ', 6, 5, 139, 69, 19);

-- the step rows the version-up steps insert or update (AppUpdate_1_10_00, 1_20_01, 1_50_00), then the steps
-- of the other jobs (the step scripts are the stand-ins under app/make/uniting/perl: 4 style sheet, 22 header,
-- 25 menu, 30 side menus, 33 footer, 34 products, 35 tax and delivery, 36 users, 39 site settings, 44 pages; the
-- side menus' modules list the pages and the products, so the page and product jobs 2 and 49 run step 30 too)
INSERT INTO DT_UNITING_JOB_SCHEDULE_PATTERN VALUES
    (10, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (27, 22, 22, 'make\uniting\perl\', 'step22.pl', 22),
    (35, 30, 30, 'make\uniting\perl\', 'step30.pl', 30),
    (36, 4, 4, 'make\uniting\perl\', 'step4.pl', 4),
    (40, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (48, 25, 25, 'make\uniting\perl\', 'step25.pl', 25),
    (48, 33, 33, 'make\uniting\perl\', 'step33.pl', 33),
    (51, 25, 25, 'make\uniting\perl\', 'step25.pl', 25),
    (53, 33, 33, 'make\uniting\perl\', 'step33.pl', 33),
    (53, 34, 34, 'make\uniting\perl\', 'step34.pl', 34),
    (53, 35, 35, 'make\uniting\perl\', 'step35.pl', 35),
    (53, 36, 36, 'make\uniting\perl\', 'step36.pl', 36),
    (53, 39, 39, 'make\uniting\perl\', 'step39.pl', 39),
    (1, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (2, 25, 25, 'make\uniting\perl\', 'step25.pl', 25),
    (2, 30, 30, 'make\uniting\perl\', 'step30.pl', 30),
    (2, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (3, 39, 39, 'make\uniting\perl\', 'step39.pl', 39),
    (22, 22, 22, 'make\uniting\perl\', 'step22.pl', 22),
    (22, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (25, 25, 25, 'make\uniting\perl\', 'step25.pl', 25),
    (25, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (26, 30, 30, 'make\uniting\perl\', 'step30.pl', 30),
    (26, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (27, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (35, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (44, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (48, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (49, 30, 30, 'make\uniting\perl\', 'step30.pl', 30),
    (49, 34, 34, 'make\uniting\perl\', 'step34.pl', 34),
    (50, 35, 35, 'make\uniting\perl\', 'step35.pl', 35),
    (51, 44, 44, 'make\uniting\perl\', 'step44.pl', 44),
    (52, 36, 36, 'make\uniting\perl\', 'step36.pl', 36),
    (53, 44, 44, 'make\uniting\perl\', 'step44.pl', 44);

-- the rows AppUpdate_1_30_00 inserts, then the jobs of the other screens that schedule (JobSchedule callers)
INSERT INTO DT_UNITING_JOB_CONTROL VALUES
    ('M0001', '05', 1),
    ('M0001', '05', 2),
    ('M0001', '05', 10),
    ('M0001', '05', 22),
    ('M0001', '05', 25),
    ('M0001', '05', 26),
    ('M0001', '05', 36),
    ('M0001', '05', 40),
    ('M0001', '05', 44),
    ('M0001', '05', 48),
    ('M0001', '05', 49),
    ('M0001', '05', 50),
    ('M0001', '05', 51),
    ('M0001', '05', 52),
    ('M0001', '01', 2),
    ('M0001', '03', 1),
    ('M0001', '04', 1),
    ('P0002', '', 3),
    ('P0103', '', 22),
    ('P0104', '', 2),
    ('P0105', '', 22),
    ('P0106', '', 26),
    ('P0107', '', 26),
    ('P0108', '', 1),
    ('P0109', '', 48),
    ('P0111', '', 26),
    ('P0112', '', 26),
    ('P0113', '', 26),
    ('P0114', '', 26),
    ('P0117', '', 26),
    ('P0120', '', 26),
    ('P0201', '', 2),
    ('P0205', '', 1),
    ('P0307', '', 49),
    ('S0103', '', 36),
    ('S0104', '', 26),
    ('S0201', '', 1),
    ('S0204', '', 2),
    ('S0205', '', 1),
    ('S0205', '', 49),
    ('S0301', '', 49),
    ('S0307', '', 50),
    ('S0401', '', 2),
    ('S0611', '', 2),
    ('S0611', '', 3),
    ('S0611', '', 22),
    ('S0611', '', 26),
    ('S0611', '', 36),
    ('S0611', '', 48),
    ('S0611', '', 49),
    ('S0611', '', 50),
    ('S0611', '', 52),
    ('S0612', '', 52),
    ('S0101', '', 1),
    ('S0101', '', 3),
    ('S0101', '', 22),
    ('S0101', '', 25),
    ('S0101', '', 26),
    ('S0101', '', 36),
    ('S0101', '', 48),
    ('P0101', '', 1),
    ('P0101', '', 3),
    ('P0101', '', 22),
    ('P0101', '', 25),
    ('P0101', '', 26),
    ('P0101', '', 36),
    ('P0101', '', 48),
    ('S0203', '', 1),
    ('S0206', '', 1),
    ('S0206', '', 49),
    ('P0308', '', 49),
    ('P0309', '', 49),
    ('P0310', '', 49),
    ('P0311', '', 49),
    ('S0302', '', 49),
    ('S0304', '', 50),
    ('S0305', '', 50),
    ('S0306', '', 50),
    ('S0601', '', 1),
    ('S0603', '', 3);

-- ===== the ready site: SITE_ID 1, folder ..\site\sample
INSERT INTO DT_SERVER VALUES
    (1, 'サンプルサイト', 'sample', '127.0.0.1', 'public_html', 'http://127.0.0.1:11213/ftp/public_html/', '/usr/bin/perl', '/usr/sbin/sendmail', 'user', 'pass', 0, '', '', 100, '');
INSERT INTO DT_SITE VALUES
    (1, 'サンプルサイト', '', '', '', '', '', '', '', '', '', '', '', NULL, '');
INSERT INTO DT_MODE_SELECT VALUES
    (1, 'N', 1);
INSERT INTO DT_PASSWORD VALUES
    (1, '', 'P', 1);
INSERT INTO DT_STYLE_SHEET VALUES
    (1, '');
INSERT INTO DT_TAX VALUES
    (1, 'I', 10, 'D', 1, '税込', '#000000');
INSERT INTO DT_MODULE_BLOG VALUES
    (1, 0, '', '');
INSERT INTO DT_UNITING_JOB_SCHEDULE
    WITH RECURSIVE JOB(JOB_ID) AS (SELECT 1 UNION ALL SELECT JOB_ID + 1 FROM JOB WHERE JOB_ID < 300)
    SELECT 1, JOB_ID, 1 FROM JOB;
INSERT INTO DT_LAYOUT VALUES
    (1, 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, '#FFFFFF', NULL, NULL, '#FFFFFF', NULL, NULL, '#000000', '#0000FF', '#FF0000', '#800080', NULL, NULL);
INSERT INTO DT_LAYOUT_HEADER VALUES
    (1, '0', 'サンプルサイト', NULL, NULL, NULL, NULL, 0, NULL);
INSERT INTO DT_LAYOUT_MAIN VALUES
    (1, '0', NULL, NULL, 0, NULL);
INSERT INTO DT_LAYOUT_HMENU1 VALUES
    (1, '0', NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO DT_LAYOUT_HMENU2 VALUES
    (1, '0', NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO DT_LAYOUT_WMENU VALUES
    (1, '0', NULL, 0, NULL, NULL, NULL, NULL, NULL);
INSERT INTO DT_LAYOUT_PARTS VALUES
    (1, NULL, NULL, NULL, NULL);
INSERT INTO DT_LAYOUT_FOOTER VALUES
    (1, '0', 'Copyright サンプルサイト', NULL, NULL, NULL, NULL, NULL, NULL);
-- top page (PAGE_ID 0: M0001 opens the page design on PageId "0"), one category and one page in it
INSERT INTO DT_PAGE VALUES
    (1, 0, 'トップページ', 1, '000000000', 1, 0, 1, 'トップページ', '', '', '', '', '', '', '', '', '', '', '', '', '', 1),
    (1, 2, 'カテゴリ', 0, '001000000', 1, 0, 1, 'カテゴリ', '', '', '', '', '', '', '', '', '', '', '', '', '', 1),
    (1, 3, 'ページ', 2, '001001000', 1, 0, 1, 'ページ', '', '', '', '', '', '', '', '', '', '', '', '', '', 1);
INSERT INTO DT_PAGE_FREE VALUES
    (1, 0, '#FFFFFF', NULL, 10, '次へ', '前へ'),
    (1, 3, '#FFFFFF', NULL, 10, '次へ', '前へ');
INSERT INTO DT_ITEM_CATEGORY VALUES
    (1, 1, ''),
    (1, 2, ''),
    (1, 3, ''),
    (1, 4, ''),
    (1, 5, ''),
    (1, 6, ''),
    (1, 7, ''),
    (1, 8, ''),
    (1, 9, ''),
    (1, 10, '');
INSERT INTO DT_ITEM_GROUP VALUES
    (1, 1, NULL, ''),
    (1, 2, NULL, ''),
    (1, 3, NULL, ''),
    (1, 4, NULL, ''),
    (1, 5, NULL, ''),
    (1, 6, NULL, ''),
    (1, 7, NULL, ''),
    (1, 8, NULL, ''),
    (1, 9, NULL, ''),
    (1, 10, NULL, '');
INSERT INTO DT_ITEM_FREE VALUES
    (1, 1, ''),
    (1, 2, ''),
    (1, 3, ''),
    (1, 4, ''),
    (1, 5, ''),
    (1, 6, ''),
    (1, 7, ''),
    (1, 8, '');
INSERT INTO DT_CARRIAGE_TYPE VALUES
    (1, 1, '通常配送');
INSERT INTO DT_PAYMENT_TYPE VALUES
    (1, 1, '銀行振込');
INSERT INTO DT_CART VALUES
    (1, '', '', '', '');
-- the default modules (MODULE_TYPE D) in the module stock, with their settings; module 4 is left to the pickup
-- module that S0301 keeps, and ids from 101 to the free modules (P0111)
INSERT INTO DT_MODULE VALUES
    (1, 1, 'ページリンク', 'D', 1, 0, 'S'),
    (1, 2, '商品カテゴリ', 'D', 2, 0, 'S'),
    (1, 3, '商品一覧', 'D', 3, 0, 'S'),
    (1, 5, 'プロフィール', 'D', 4, 0, 'S'),
    (1, 6, 'スライドショー', 'D', 5, 0, 'S');
INSERT INTO DT_MODULE_PAGE_LINK VALUES
    (1, 1, '1', NULL, NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO DT_MODULE_CATEGORY_LINK VALUES
    (1, 2, NULL, NULL, NULL, NULL, NULL);
INSERT INTO DT_MODULE_ITEM_LIST VALUES
    (1, 3, NULL, NULL, NULL, NULL, NULL);
INSERT INTO DT_MODULE_PROFILE VALUES
    (1, 5, NULL, NULL, NULL, NULL, NULL, NULL, 'サンプルサイトのプロフィールです。');
INSERT INTO DT_MODULE_SLIDESHOW VALUES
    (1, 6, 'スライドショー', 5, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
