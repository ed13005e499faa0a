-- 图书馆数据库的表（T-SQL）
create table ts (
	书号 nvarchar(50),
	书名 nvarchar(50),
	作者 nvarchar(50),
	出版社 nvarchar(50),
	ISBN nvarchar(20),
	价格 nvarchar(50),
	入库时间 datetime,
	馆内位置 nvarchar(50),
	主题 nvarchar(20),
	状态 nvarchar(50)
);
create table jts (
	姓名 nvarchar(50),
	学号 nvarchar(50),
	用户名 nvarchar(50),
	手机 nvarchar(50),
	书号 nvarchar(20),
	书名 nvarchar(50),
	借阅时间 datetime,
	还书时间 datetime,
	宿舍号 nvarchar(20),
	专业 nvarchar(50)
);
create table dl (
	用户名 nvarchar(50),
	密码 nvarchar(50),
	类型 nvarchar(50),
	学号 nvarchar(50),
	姓名 nvarchar(20),
	专业 nvarchar(50),
	宿舍号 nvarchar(20),
	手机号 nvarchar(50)
);
create table yhm (
	id int identity(1,1) primary key,
	yhm nvarchar(50)
);
create table glzd (
	营业时间 nvarchar(200),
	WiFi密码 nvarchar(500),
	第一段 nvarchar(500),
	第二段 nvarchar(500),
	第三段 nvarchar(200)
);
