-- EvneTia database for MariaDB (standing in for SQL Server; see README).
-- Procedure parameters keep the callers' names without '@'; inside the procedures every
-- column is written with its table's name, since an unqualified name means the parameter.

create table Admin (id int auto_increment primary key, username varchar(50) not null unique, password varchar(50) not null);
create table Class (ClassId int auto_increment primary key, Class varchar(50) not null);
create table SClass (SClassId int auto_increment primary key, SClass varchar(50) not null, ClassId int not null);
create table NClass (NClassId int auto_increment primary key, NClass varchar(50) not null, ClassId int not null, SClassId int not null,
  Abcd varchar(255) not null default '', IsGood boolean not null default 0);
create table Special (SpecialId int auto_increment primary key, ClassId int not null, SClassId int not null, NClassId int not null,
  name varchar(100) not null, Yuyan varchar(100), Gongsi varchar(100), Times varchar(4000), pic varchar(500), intro text,
  IsGood boolean not null default 0, Hits int not null default 0, AddDate datetime not null default current_timestamp);
create table MusicList (id int auto_increment primary key, Wma varchar(1000), MusicName varchar(200) not null,
  ClassId int not null, SClassId int not null, NClassId int not null, SpecialId int not null default 0, SongWords text,
  IsGood boolean not null default 0, Hits int not null default 0, AddDate datetime not null default current_timestamp);
create table Users (Id int auto_increment primary key, UserName varchar(50) not null unique, password varchar(50) not null,
  Email varchar(50), Tel varchar(50), Sex varchar(50), Oicq varchar(50), Info boolean not null default 0,
  AddDate datetime not null default current_timestamp);
create table UserVoice (Id int auto_increment primary key, UserName varchar(50) not null, Specialid int not null, Content text,
  AddDate datetime not null default current_timestamp);
create table User_Special (id int auto_increment primary key, ClassId int not null default 0, SClassId int not null default 0,
  UserName varchar(50) not null, name varchar(100) not null, Gongsi varchar(100), Times varchar(100), pic varchar(500), intro text,
  Music varchar(1000) not null default '', IsGood boolean not null default 0, Info boolean not null default 0, Hits int not null default 0,
  AddDate datetime not null default current_timestamp);
-- a song in a member's music box; SpecialId is the member album it was put in (0: none yet)
create table User_MusicList (Id int auto_increment primary key, MusicId int not null, UserName varchar(50) not null,
  SpecialId int not null default 0, AddDate datetime not null default current_timestamp);
-- an album a member keeps: BS 0 a site album (Special), BS 1 a member album (User_Special)
create table User_MusicSpecial (Id int auto_increment primary key, SpecialId int not null, UserName varchar(50) not null,
  BS int not null default 0, AddDate datetime not null default current_timestamp);

create view V_MusicList as
  select m.*, n.NClass as NClassName, s.name as SpecialName
  from MusicList m left join NClass n on n.NClassId = m.NClassId left join Special s on s.SpecialId = m.SpecialId;
create view V_Special as
  select s.*, n.NClass, c.SClass
  from Special s left join NClass n on n.NClassId = s.NClassId left join SClass c on c.SClassId = s.SClassId;
create view V_User_MusicList as
  select u.Id, u.MusicId, u.UserName, u.SpecialId, u.AddDate, m.MusicName, m.Wma, m.SongWords, m.NClassId, m.Hits, n.NClass as NClassName
  from User_MusicList u join MusicList m on m.id = u.MusicId left join NClass n on n.NClassId = m.NClassId;
create view V_User_MusicSpecial as
  select u.Id, u.SpecialId, u.UserName, u.BS, u.AddDate, s.name, s.NClassId, s.pic, s.Yuyan, s.Gongsi, s.Times, s.Hits, n.NClass
  from User_MusicSpecial u join Special s on s.SpecialId = u.SpecialId left join NClass n on n.NClassId = s.NClassId;
create view V_UserBS_MusicSpecial as
  select u.Id as BSId, u.UserName as BSUserName, u.BS, u.AddDate as BSAddDate, s.*
  from User_MusicSpecial u join User_Special s on s.id = u.SpecialId;

delimiter //
create procedure Up_Add_admin(Username varchar(50), Password varchar(50))
  insert into Admin (username, password) values (Username, Password) //
create procedure Up_Change_admin(Username varchar(50), Password varchar(50))
  update Admin set Admin.password = Password where Admin.username = Username //
create procedure Up_Del_admin(Username varchar(50))
  delete from Admin where Admin.username = Username //

create procedure Up_Add_Class(ClassName varchar(50))
  insert into Class (Class) values (ClassName) //
create procedure Up_Change_Class(ClassId int, ClassName varchar(50))
  update Class set Class.Class = ClassName where Class.ClassId = ClassId //
create procedure Up_Del_Class(ClassId int)
  delete from Class where Class.ClassId = ClassId //

create procedure Up_Add_SClass(SClass varchar(50), ClassId int)
  insert into SClass (SClass, ClassId) values (SClass, ClassId) //
create procedure Up_Change_SClass(SClassId int, SClass varchar(50), ClassId int)
  update SClass set SClass.SClass = SClass, SClass.ClassId = ClassId where SClass.SClassId = SClassId //
create procedure Up_Del_SClass(SClassId int)
  delete from SClass where SClass.SClassId = SClassId //

create procedure Up_Add_NClass(NClass varchar(50), ClassId int, SClassId int, Abcd varchar(255))
  insert into NClass (NClass, ClassId, SClassId, Abcd) values (NClass, ClassId, SClassId, Abcd) //
create procedure Up_Change_NClass(NClassId int, NClass varchar(50), ClassId int, SClassId int, Abcd varchar(255))
  update NClass set NClass.NClass = NClass, NClass.ClassId = ClassId, NClass.SClassId = SClassId, NClass.Abcd = Abcd
  where NClass.NClassId = NClassId //
create procedure Up_Change_NClass_Tj(NClassId int, IsGood boolean)
  update NClass set NClass.IsGood = IsGood where NClass.NClassId = NClassId //
create procedure Up_Del_NClass(NClassId int)
  delete from NClass where NClass.NClassId = NClassId //

create procedure Up_Add_Special(ClassId int, SClassId int, NClassId int, name varchar(100), Yuyan varchar(100), Gongsi varchar(100),
  Times varchar(4000), pic varchar(500), intro varchar(4000))
  insert into Special (ClassId, SClassId, NClassId, name, Yuyan, Gongsi, Times, pic, intro)
  values (ClassId, SClassId, NClassId, name, Yuyan, Gongsi, Times, pic, intro) //
create procedure Up_Change_Special(SpecialId int, ClassId int, SClassId int, NClassId int, name varchar(100), Yuyan varchar(100),
  Gongsi varchar(100), Times varchar(4000), pic varchar(500), intro varchar(4000))
  update Special set Special.ClassId = ClassId, Special.SClassId = SClassId, Special.NClassId = NClassId, Special.name = name,
    Special.Yuyan = Yuyan, Special.Gongsi = Gongsi, Special.Times = Times, Special.pic = pic, Special.intro = intro
  where Special.SpecialId = SpecialId //
create procedure Up_Change_Special_Tj(SpecialId int, IsGood boolean)
  update Special set Special.IsGood = IsGood where Special.SpecialId = SpecialId //
create procedure Up_Change_Special_hits(SpecialId int)
  update Special set Special.Hits = Special.Hits + 1 where Special.SpecialId = SpecialId //
create procedure Up_Del_Special(SpecialId int)
  delete from Special where Special.SpecialId = SpecialId //

create procedure Up_Add_MusicList(Wma varchar(1000), MusicName varchar(200), ClassId int, SClassId int, NClassId int, SpecialId int)
  insert into MusicList (Wma, MusicName, ClassId, SClassId, NClassId, SpecialId)
  values (Wma, MusicName, ClassId, SClassId, NClassId, SpecialId) //
create procedure Up_Change_MusicList(ID int, Wma varchar(1000), MusicName varchar(200), ClassId int, SClassId int, NClassId int,
  SpecialId int, SongWords varchar(4000))
  update MusicList set MusicList.Wma = Wma, MusicList.MusicName = MusicName, MusicList.ClassId = ClassId, MusicList.SClassId = SClassId,
    MusicList.NClassId = NClassId, MusicList.SpecialId = SpecialId, MusicList.SongWords = SongWords
  where MusicList.id = ID //
create procedure Up_Change_MusicList_Tj(Id int, IsGood boolean)
  update MusicList set MusicList.IsGood = IsGood where MusicList.id = Id //
create procedure Up_Change_MusicList_hits(Id int)
  update MusicList set MusicList.Hits = MusicList.Hits + 1 where MusicList.id = Id //
create procedure Up_Del_MusicList(Id int)
  delete from MusicList where MusicList.id = Id //

create procedure Up_Add_Users(UserName varchar(50), password varchar(50), Email varchar(50), Tel varchar(50), Sex varchar(50),
  Oicq varchar(50), Info varchar(50))
  insert into Users (UserName, password, Email, Tel, Sex, Oicq, Info)
  values (UserName, password, Email, Tel, Sex, Oicq, Info in ('1', 'True')) //
create procedure Up_Change_Users(UserName varchar(50), password varchar(50), Email varchar(50), Tel varchar(50), Sex varchar(50),
  Oicq varchar(50), Info varchar(50))
  update Users set Users.password = password, Users.Email = Email, Users.Tel = Tel, Users.Sex = Sex, Users.Oicq = Oicq,
    Users.Info = Info in ('1', 'True')
  where Users.UserName = UserName //
create procedure Up_Del_Users(Username varchar(50))
  delete from Users where Users.UserName = Username //

create procedure Up_Add_Voice(UserName varchar(50), Specialid int, Content varchar(4000))
  insert into UserVoice (UserName, Specialid, Content) values (UserName, Specialid, Content) //
create procedure Up_Change_Voice(UserName varchar(50), Specialid int, Content varchar(4000))
  update UserVoice set UserVoice.Content = Content where UserVoice.UserName = UserName and UserVoice.Specialid = Specialid //
create procedure Up_Del_Voice(id int)
  delete from UserVoice where UserVoice.Id = id //

create procedure Up_AddUser_Special(SClassid int, UserName varchar(50), name varchar(100), pic varchar(500), intro varchar(5000))
  insert into User_Special (ClassId, SClassId, UserName, name, pic, intro)
  values ((select SClass.ClassId from SClass where SClass.SClassId = SClassid), SClassid, UserName, name, pic, intro) //
create procedure Up_ChangeUser_Special(id int, SClassid varchar(50), UserName varchar(50), name varchar(100), pic varchar(500),
  intro varchar(5000))
  update User_Special set User_Special.SClassId = SClassid,
    User_Special.ClassId = (select SClass.ClassId from SClass where SClass.SClassId = SClassid),
    User_Special.UserName = UserName, User_Special.name = name, User_Special.pic = pic, User_Special.intro = intro
  where User_Special.id = id //
create procedure Up_ChangeUser_Special_Zj(Music varchar(1000), Id int)
  update User_Special set User_Special.Music = Music where User_Special.id = Id //
create procedure Up_ChangeUser_Special_hits(Id int)
  update User_Special set User_Special.Hits = User_Special.Hits + 1 where User_Special.id = Id //
create procedure Up_ChangeUser_Special_Tj(Id int, IsGood boolean)
  update User_Special set User_Special.IsGood = IsGood where User_Special.id = Id //
create procedure Up_ChangeUser_Special_Fb(Id int, Info boolean)
  update User_Special set User_Special.Info = Info where User_Special.id = Id //
create procedure Up_DelUser_Special(Id int)
  delete from User_Special where User_Special.id = Id //

create procedure Up_AddUser_MusicList(MusicId int, UserName varchar(50))
  insert into User_MusicList (MusicId, UserName) values (MusicId, UserName) //
-- Id: one entry id or a comma list of them
create procedure Up_DelUser_MusicList(Id varchar(4000))
  delete from User_MusicList where find_in_set(User_MusicList.Id, replace(Id, ' ', '')) //
create procedure Up_AddUser_MusicSpecial(SpecialId int, UserName varchar(50), BS int)
  insert into User_MusicSpecial (SpecialId, UserName, BS)
  select SpecialId, UserName, BS from dual
  where not exists (select 1 from User_MusicSpecial u where u.SpecialId = SpecialId and u.UserName = UserName and u.BS = BS) //
create procedure Up_DelUser_MusicSpecial(Id int)
  delete from User_MusicSpecial where User_MusicSpecial.Id = Id //
delimiter ;

-- what a new site needs: class 1 with its singer groups 1, 2, 3, and the admin account
insert into Class (ClassId, Class) values (1, '歌手');
insert into SClass (SClassId, SClass, ClassId) values (1, '华语男歌手', 1), (2, '华语女歌手', 1), (3, '乐队组合', 1);
insert into Admin (username, password) values ('admin', 'admin');
