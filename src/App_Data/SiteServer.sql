-- SiteServer 数据结构：数据库文件不存在时执行
CREATE TABLE SiteChild (S_ID integer PRIMARY KEY AUTOINCREMENT, SiteName text, SiteNum text, Pname text, tel text, SiteAdd text, states int DEFAULT 0);
CREATE TABLE SitePas (S_ID integer PRIMARY KEY, SiteAccount text, SitePas text, SiteIP text, PasType int DEFAULT 0, Pas text, endTime datetime, addTime datetime, states int DEFAULT 0);
CREATE TABLE Program (F_ID integer PRIMARY KEY AUTOINCREMENT, Fname text, Type int DEFAULT 1, sendType int DEFAULT 0, SID text, SiteNode text, IsOpen int DEFAULT 1, isGO int DEFAULT 3, orderid int DEFAULT 0, endTime datetime, ArticleS text, addTime datetime);
CREATE TABLE SendList (ID integer PRIMARY KEY AUTOINCREMENT, PID int, GID int, SID int, Type int DEFAULT 0, orderid int DEFAULT 0, SendType int DEFAULT 0, Success int DEFAULT 0, addTime datetime);
CREATE TABLE SiteInfoXMl (ID integer PRIMARY KEY AUTOINCREMENT, SID int DEFAULT 0, FID int, Type int, Xcontent text, XISGO int DEFAULT 0, addTime datetime);
CREATE TABLE UnionInfo (U_ID integer PRIMARY KEY AUTOINCREMENT, MainID int, ChildID int, ISTYPE int, SID int, addtime datetime);
CREATE TABLE Node (NodeID integer PRIMARY KEY AUTOINCREMENT, NodeName text, ParentID int DEFAULT 0, Depth int DEFAULT 0, OrderID int DEFAULT 0, Child int DEFAULT 0, NodeType int DEFAULT 1,
  NodeDir text, NodeUrl text, NodeListUrl text, NodePic text, Tips text, Description text, Meta_Keywords text, Meta_Description text, ContentModel text,
  IndexTemplate text, ListTemplateFile text, ListPageHtmlEx int DEFAULT 0, ContentFileEx int DEFAULT 0, ContentPageHtmlRule text, HtmlPosition int DEFAULT 0,
  NodeListType int DEFAULT 0, ItemOpenType int DEFAULT 0, OpenNew int DEFAULT 0, PurviewType int DEFAULT 0, CommentType int DEFAULT 0, HitsOfHot int DEFAULT 0,
  ConsumePoint int DEFAULT 0, ConsumeType int DEFAULT 0, ConsumeTime int DEFAULT 0, ConsumeCount int DEFAULT 0, Shares int DEFAULT 0, Custom text);
CREATE TABLE Model (ModelID integer PRIMARY KEY AUTOINCREMENT, ModelName text, TableName text, Description text, ContentModule text, ItemName text, ItemUnit text, ItemIcon text, ModelType int DEFAULT 1, MultiFlag int DEFAULT 0);
CREATE TABLE ModelField (FieldID integer PRIMARY KEY AUTOINCREMENT, ModelID int, FieldName text, FieldAlias text, FieldType text, FieldTips text, Description text, Content text,
  DownServerID int DEFAULT 0, IsDownField bit DEFAULT 0, IsNotNull bit DEFAULT 0, IsSearchForm bit DEFAULT 0, IsShow bit DEFAULT 1, IsView bit DEFAULT 1, OrderID int DEFAULT 0, ShowList bit DEFAULT 0, ShowWidth int DEFAULT 0);
CREATE TABLE Content (GeneralID integer PRIMARY KEY AUTOINCREMENT, NodeID int, ModelID int, Title text);
