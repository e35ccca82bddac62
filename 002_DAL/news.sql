create table State (
    stateid int primary key,
    statename nvarchar(50) not null
);
create table Role (
    roleid int primary key,
    rolename nvarchar(50) not null
);
create table UserInfo (
    userid int identity(1,1) primary key,
    username nvarchar(50) not null,
    loginname nvarchar(50) not null,
    password nvarchar(50) not null,
    email nvarchar(100) not null,
    state int not null,
    roleid int not null,
    remark nvarchar(200) not null,
    modifytime datetime null,
    createtime datetime null
);
create table Funinfo (
    funid int primary key,
    funname nvarchar(50) not null,
    funurl nvarchar(200) not null,
    fatherid int not null,
    displayid int not null
);
create table Roleright (
    id int identity(1,1) primary key,
    roleid int not null,
    funid int not null
);
create table ParentType (
    parenttypeid int primary key,
    parenttypename nvarchar(50) not null
);
create table Type (
    typeid int identity(1,1) primary key,
    typetitle nvarchar(50) not null,
    descrption nvarchar(200) not null,
    modifytime datetime null,
    createtime datetime null,
    state int not null,
    parenttypeid int not null
);
create table News (
    newid int identity(1,1) primary key,
    newtitle nvarchar(100) not null,
    newcontent nvarchar(4000) not null,
    newtime datetime null,
    userid int not null,
    typeid int not null,
    remake nvarchar(200) not null,
    modifytime datetime null,
    createtime datetime null,
    image nvarchar(200) null,
    state int not null,
    readcount int not null default 0
);
create table PingLun (
    id int identity(1,1) primary key,
    userid int not null,
    newid int not null,
    title nvarchar(100) not null,
    contents nvarchar(1000) not null,
    createtime datetime null,
    state int not null
);
insert into State (stateid, statename) values (0, '禁用');
insert into State (stateid, statename) values (1, '启用');
insert into Role (roleid, rolename) values (1, '管理员');
insert into Role (roleid, rolename) values (2, '编辑');
insert into Role (roleid, rolename) values (3, '超级管理员');
go
create view viewUserRightInfo as
select Role.rolename, Role.roleid, Funinfo.funid, Funinfo.funname, Funinfo.funurl, Funinfo.displayid, Funinfo.fatherid, UserInfo.userid, UserInfo.username
from UserInfo
inner join Role on UserInfo.roleid = Role.roleid
inner join Roleright on Roleright.roleid = Role.roleid
inner join Funinfo on Funinfo.funid = Roleright.funid;
go
