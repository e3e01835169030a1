-- Stand-in for the back-office SQL Server database 'wcs' (PostgreSQL 15): view GetSysDateTime, the
-- back-office tables and the twelve stored procedures of the stock application / order arrival screens
-- as PL/pgSQL functions with OUT parameters (called as "select * from NAME(<inputs>)").

create view GetSysDateTime as select localtimestamp as SysDateTime;

create table shop (shopcode varchar(20) primary key, shopname varchar(100), shoptype smallint not null default 1,
  can_union varchar(10) not null default '0');
create table sysparam (cur_shopcode varchar(20) not null references shop);       -- one row: this shop
create table posserial (shopcode varchar(20), pos varchar(20), lastno int not null,
  constraint posserial_pk primary key (shopcode, pos));
create table discount (billno varchar(20) primary key, shopcode varchar(20) not null references shop,
  subjectname varchar(200));                                                     -- order bills
create table goods (gdscode varchar(20) primary key, goodsname varchar(50), dept varchar(20),
  sendstd double precision default 1, sale_price double precision default 0, in_price double precision default 0,
  send_price double precision default 0, unionflag smallint not null default 0); -- unionflag 1: union goods
create table shopstock (shopcode varchar(20), gdscode varchar(20), ownamount double precision default 0,
  onroad double precision default 0, primary key (shopcode, gdscode));
create table sale (shopcode varchar(20), gdscode varchar(20), saledate date, qty double precision);
create table stockapply (serialno varchar(25) primary key, shopcode varchar(20), shoptype smallint,
  applyuser varchar(100), discflag smallint, discno varchar(20), appendcount int default 0,
  applytime timestamp default localtimestamp);
create table supplier (supcode varchar(20) primary key, supname varchar(100));
create table inorder (ordno varchar(20) primary key, shopcode varchar(20) references shop, dept varchar(20),
  supcode varchar(20) references supplier);
create table inorderline (ordno varchar(20) references inorder, gdscode varchar(20), qty double precision default 0,
  arrived double precision default 0, in_price double precision default 0, present double precision default 0,
  prodate date, qc varchar(20), username varchar(20), primary key (ordno, gdscode));
create table supplierprice (supcode varchar(20), gdscode varchar(20), in_price double precision,
  constraint supplierprice_pk primary key (supcode, gdscode));

insert into shop values ('0001', '总店', 1, '1');
insert into sysparam values ('0001');
insert into goods values ('100001', '可乐', '01', 12, 3.5, 2.2, 2.5, 0), ('100002', '雪碧', '01', 6, 3, 1.8, 2, 1);
insert into shopstock values ('0001', '100001', 20, 12), ('0001', '100002', 5, 0);
insert into sale values ('0001', '100001', '2024-01-01', 6), ('0001', '100001', '2024-01-02', 4);
insert into discount values ('DZ0001', '0001', '春节订货会'), ('DZ0002', '0001', '中秋订货会');
insert into supplier values ('S001', '华联饮料');
insert into inorder values ('IO0001', '0001', '01', 'S001');
insert into inorderline (ordno, gdscode, qty, arrived, in_price, present, prodate, qc)
  values ('IO0001', '100001', 100, 0, 2.2, 0, '2024-01-01', '合格');

create function procedure_get_global_value(out gShopcode varchar, out gShopType smallint,
  out gCan_uniongoods_apply varchar, out flag smallint, out msgerr varchar) as $$
begin
  select s.shopcode, s.shoptype, s.can_union into gShopcode, gShopType, gCan_uniongoods_apply
    from sysparam p join shop s on s.shopcode = p.cur_shopcode limit 1;
  if not found then flag := 0; msgerr := '门店不存在'; return; end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function procedure_get_stockapply_serial_number(gShopcode varchar, posno varchar,
  out Serial_number varchar, out flag smallint, out msgerr varchar) as $$
declare n int;
begin
  if not exists (select 1 from shop s where s.shopcode = gShopcode) then
    flag := 0; msgerr := '门店不存在'; return; end if;
  insert into posserial as p values (gShopcode, coalesce(posno, ''), 1)
    on conflict on constraint posserial_pk do update set lastno = p.lastno + 1 returning p.lastno into n;
  Serial_number := gShopcode || coalesce(posno, '') || lpad(n::text, 4, '0');
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function procedure_get_discountno(gShopcode varchar, out flag smallint, out msgerr varchar) as $$
begin
  if exists (select 1 from discount d where d.shopcode = gShopcode) then flag := 1; msgerr := '';
  else flag := 0; msgerr := '门店没有订货单'; end if;
end $$ language plpgsql;

create function procedure_get_discountnos(gShopcode varchar)
  returns table (billno varchar, subjectname varchar) as $$
begin
  return query select d.billno, d.subjectname from discount d
    where d.shopcode = trim(gShopcode) order by d.billno;
end $$ language plpgsql;

create function procedure_get_discountname(discountno varchar, out discountname varchar,
  out flag smallint, out msgerr varchar) as $$
begin
  select d.subjectname into discountname from discount d where d.billno = discountno;
  if not found then flag := 0; msgerr := '订货单不存在'; return; end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function procedure_stockapply_goods_check(gShopcode varchar, gShopType smallint, gdsincode varchar,
  gCan_uniongoods_apply smallint, Serial_number varchar, discountflag smallint, discountno varchar,
  startdate varchar, enddate varchar, out flag smallint, out msgerr varchar, out gdsname varchar,
  out goodsdept varchar, out shopsendstd double precision, out saleprice double precision,
  out ownnowamount double precision, out roadamount double precision, out avesaleamount double precision) as $$
declare g goods; d1 date; d2 date;
begin
  flag := 0;
  if not exists (select 1 from shop s where s.shopcode = gShopcode) then msgerr := '门店不存在'; return; end if;
  select * into g from goods x where x.gdscode = gdsincode;
  if not found then msgerr := '商品不存在'; return; end if;
  if g.unionflag = 1 and coalesce(gCan_uniongoods_apply, 0) <> 1 then
    msgerr := '本门店不能申请联营商品'; return; end if;
  if discountflag = 1 and not exists (select 1 from discount d where d.billno = discountno
    and d.shopcode = gShopcode) then msgerr := '订货单不存在'; return; end if;
  d2 := coalesce(nullif(trim(enddate), '')::date, current_date);
  d1 := coalesce(nullif(trim(startdate), '')::date, d2 - 29);
  gdsname := g.goodsname; goodsdept := g.dept; shopsendstd := g.sendstd; saleprice := g.sale_price;
  select coalesce(max(k.ownamount), 0), coalesce(max(k.onroad), 0) into ownnowamount, roadamount
    from shopstock k where k.shopcode = gShopcode and k.gdscode = gdsincode;
  select coalesce(sum(s.qty), 0) / greatest(d2 - d1 + 1, 1) into avesaleamount from sale s
    where s.shopcode = gShopcode and s.gdscode = gdsincode and s.saledate between d1 and d2;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function pro_changed_stockamount(gShopcode varchar, gShopType smallint, gdsincode varchar,
  shopsendstd double precision, applyamount double precision, out applysendmoney double precision,
  out applyinmoney double precision, out flag smallint, out msgerr varchar) as $$
begin
  if not exists (select 1 from shop s where s.shopcode = gShopcode) then
    flag := 0; msgerr := '门店不存在'; return; end if;
  select round((applyamount * g.send_price)::numeric, 2), round((applyamount * g.in_price)::numeric, 2) into applysendmoney, applyinmoney
    from goods g where g.gdscode = gdsincode;
  if not found then flag := 0; msgerr := '商品不存在'; return; end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function procedure_insert_stockapply(Serial_number varchar, gShopcode varchar, gShopType smallint,
  applyer varchar, discountflag smallint, discountno varchar, appendflag smallint,
  out flag smallint, out msgerr varchar) as $$
begin
  flag := 0;
  if not exists (select 1 from shop s where s.shopcode = gShopcode) then msgerr := '门店不存在'; return; end if;
  if discountflag = 1 and not exists (select 1 from discount d where d.billno = discountno
    and d.shopcode = gShopcode) then msgerr := '订货单不存在'; return; end if;
  update stockapply a set applyuser = applyer, discflag = discountflag, discno = discountno,
      appendcount = a.appendcount + 1, applytime = localtimestamp
    where a.serialno = Serial_number and appendflag = 1;
  if not found then
    if exists (select 1 from stockapply a where a.serialno = Serial_number) then
      msgerr := '申请单号已存在'; return; end if;
    insert into stockapply (serialno, shopcode, shoptype, applyuser, discflag, discno)
      values (Serial_number, gShopcode, gShopType, applyer, discountflag, discountno);
  end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function pro_changed_inorderno(gShopcode varchar, orderno varchar, out deptcode varchar,
  out suppliercode varchar, out suppliername varchar, out flag smallint, out msgerr varchar) as $$
begin
  select o.dept, o.supcode, s.supname into deptcode, suppliercode, suppliername
    from inorder o left join supplier s on s.supcode = o.supcode
    where o.ordno = orderno and o.shopcode = gShopcode;
  if not found then flag := 0; msgerr := '本门店无此订单'; return; end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function pro_inorder_check_goods(orderno varchar, gdsincode varchar, out gdsname varchar,
  out amount varchar, out arriveamount varchar, out inprice varchar, out presentamount varchar,
  out producedate varchar, out qualitycontrol varchar, out flag smallint, out msgerr varchar) as $$
begin
  if not exists (select 1 from inorder o where o.ordno = orderno) then
    flag := 0; msgerr := '订单不存在'; return; end if;
  select g.goodsname, l.qty::text, l.arrived::text, l.in_price::text, l.present::text,
      to_char(l.prodate, 'YYYY-MM-DD'), l.qc
    into gdsname, amount, arriveamount, inprice, presentamount, producedate, qualitycontrol
    from inorderline l left join goods g on g.gdscode = l.gdscode
    where l.ordno = orderno and l.gdscode = gdsincode;
  if not found then flag := 0; msgerr := '订单中无此商品'; return; end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function pro_changed_inprice(suppliercode varchar, gdsincode varchar, inprice double precision,
  out flag smallint, out msgerr varchar) as $$
begin
  flag := 0;
  if not exists (select 1 from supplier s where s.supcode = suppliercode) then
    msgerr := '供应商不存在'; return; end if;
  if not exists (select 1 from goods g where g.gdscode = gdsincode) then msgerr := '商品不存在'; return; end if;
  insert into supplierprice as p values (suppliercode, gdsincode, inprice)
    on conflict on constraint supplierprice_pk do update set in_price = excluded.in_price;
  flag := 1; msgerr := '';
end $$ language plpgsql;

create function pro_insert_inorder(orderno varchar, gdsincode varchar, addup smallint, arriveamount varchar,
  presentamount varchar, inprice varchar, producedate varchar, username varchar,
  out flag smallint, out msgerr varchar) as $$
begin
  flag := 0;
  if not exists (select 1 from inorder o where o.ordno = orderno) then msgerr := '订单不存在'; return; end if;
  update inorderline l set
      arrived = case when addup = 1 then l.arrived else 0 end
        + coalesce(nullif(trim(arriveamount), '')::double precision, 0),
      present = coalesce(nullif(trim(presentamount), '')::double precision, l.present),
      in_price = coalesce(nullif(trim(inprice), '')::double precision, l.in_price),
      prodate = coalesce(nullif(trim(producedate), '')::date, l.prodate),
      username = pro_insert_inorder.username
    where l.ordno = orderno and l.gdscode = gdsincode;
  if not found then msgerr := '订单中无此商品'; return; end if;
  flag := 1; msgerr := '';
end $$ language plpgsql;
