-- Mintaadatok (stand-in for the data-entry screens this part of Ber lacks): one company, five persons, their 2020 payroll.
INSERT INTO "VALLAL" ("VAZON","VNEV","VTIPUS","ADOSZAM","IRSZAM","HELYSEG","KOZTNEV","KOZTER","HAZSZAM","BANKSZ") VALUES
 (1,'Minta Kft.','1','12345676243','6720','Szeged','Kárász','utca','5.','11735005-20512345-00000000');

INSERT INTO "SZEMELY" ("SZEMAZON","VAZON","TITULUS","VEZNEV","UTONEV","LVEZNEV","LUTONEV","AVEZNEV","AUTONEV","ADOAZON","TAJ","SZULHELY","SZULIDO","NEME","IRSZAM","HELYSEG","KOZTNEV","KOZTER","HAZSZAM","BANKSZ","MODDATE","MODNEV") VALUES
 (1,1,'','Kovács','Anna','Kovács','Anna','Szilágyi','Mária','8392145677','123456788','Szeged','1974-03-15',false,'6720','Szeged','Tisza Lajos','körút','12.','11773016-11111111-00000000','2020-01-02','minta'),
 (2,1,'dr.','Nagy','Péter','Nagy','Péter','Kiss','Ilona','8400661234','111111110','Budapest','1977-12-01',true,'1011','Budapest','Fő','utca','1.','10918001-22222222-00000000','2020-01-02','minta'),
 (3,1,'','Szabó','Gábor','Szabó','Gábor','Tóth','Erzsébet','8456789012','222222220','Pécs','1990-05-05',true,'7621','Pécs','Király','utca','3.','11600006-33333333-00000000','2020-01-02','minta'),
 (4,1,'','Tóth','Éva','Varga','Éva','Molnár','Katalin','8423456781','333333330','Szeged','1982-07-20',false,'6720','Szeged','Dugonics','tér','2.','11735005-44444444-00000000','2020-01-02','minta'),
 (5,1,'','Horváth','László','Horváth','László','Farkas','Judit','8412345678','444444440','Szeged','1979-09-09',true,'6722','Szeged','Petőfi Sándor','sugárút','20.','11773016-55555555-00000000','2020-01-02','minta');

INSERT INTO "JOGVISZONY" ("JOGAZON","SZEMAZON","FoglalkozasJellege","BELEPES","KILEPES","KTGELSZ","EltartottKedvMegosztasMod","HozottJarulekAdatokIgazolasra","HozottElozoNyugdijJarulekAlap","HozottElozoEgbiztJarulekAlap") VALUES
 (1,1,'2','2015-02-01',NULL,'1',1,NULL,NULL,NULL),
 (2,2,'2','2018-09-01',NULL,'1',NULL,NULL,NULL,NULL),
 (3,3,'6','2020-10-05','2020-10-20','1',NULL,NULL,NULL,NULL),
 (4,4,'2','2016-04-01','2020-06-30','1',NULL,true,80000,80000),
 (5,5,'2','2010-01-01',NULL,'1',2,NULL,NULL,NULL);

INSERT INTO "JOGEltartott" ("JOGEltartottAZON","JOGAZON","Tipus") VALUES (1,5,'1'),(2,5,'1'),(3,1,'0');

INSERT INTO "KilepoAdatlapAdat" ("KilepoAdatlapAdatAZON","JOGAZON","Cimke","SzamErtek","StringErtek") VALUES
 (1,4,'1-D',120000,NULL),(2,4,'65-B',18000,NULL),(3,4,'IV_1-A',120000,NULL),(4,4,'IV_1-B',22200,NULL),(5,4,'175-A',NULL,'Ingatlan bérbeadás');

INSERT INTO "EGYEBJUT" ("EGYEBAZON","EGYEBNEV","LevonhatoEUR","SzamitasiMod") VALUES
 (1,'Étkezési utalvány',NULL,'3'),(2,'Jutalom',NULL,'1'),(3,'Külföldi napidíj',40,'1'),(4,'Osztalék',NULL,'2');

-- Szeptember-október: Kovács Anna (megváltozott munkaképességű), Nagy Péter (EKHO), Horváth László (eltartottak); október: Szabó Gábor (egyszerűsített)
INSERT INTO "SZAMFEJT" ("SZAMFAZON","JOGAZON","AKTUALIS","HOKOZI","IDOSZAK","SzamfejtesKezdet","SzamfejtesVeg","FOGJEL","FOGMOD","AlapBer","OsszesBer","SzocHoAdoAlap","SzocHoOsszeg","SZJAAlap","SZJAMerteke","NyugdijJarulekAlap","NyugdijjJarulekOsszeg","TermEgeszsegBiztJarulekAlap","TermEgeszsegBiztJarulekOsszeg","PenzbeliEgeszsegBiztJarulekAlap","PenzbeliEgeszsegBiztJarulekOsszeg","KIFIZETENDO","MegvaltozottMunkakepesseg","MegvaltozottMunkakepessegDatumtol","JarAnya4GyermekKedvezmeny","Anya4GyermekKedvKezdete","EKHOsJovedelem","EKHOFelsoHatara","EKHOMunkaadoOsszeg","EKHOSZJAMaganszemelyOszeg","EltartottKedvezmenyErteke","CsaladiKedvTermbenijarOsszeg","AlkMinNyugdijKod","LedolgozottNapokSzama","EgyszerusitettKozteher","EgyszKotelezoenFizBer") VALUES
 (1,1,true,false,9,'2020-09-01','2020-09-30','2',NULL,400000,400000,400000,62000,400000,60000,400000,40000,400000,16000,400000,12000,272000,true,'2020-03-01',true,'2020-01-01',0,NULL,0,0,NULL,NULL,'0',21,0,NULL),
 (2,1,true,false,10,'2020-10-01','2020-10-31','2',NULL,400000,400000,400000,62000,400000,60000,400000,40000,400000,16000,400000,12000,272000,true,'2020-03-01',true,'2020-01-01',0,NULL,0,0,NULL,NULL,'0',22,0,NULL),
 (3,2,true,false,9,'2020-09-01','2020-09-30','2',NULL,500000,500000,0,0,0,0,0,0,0,0,0,0,425000,false,NULL,NULL,NULL,500000,60000000,77500,75000,NULL,NULL,'0',21,0,NULL),
 (4,2,true,false,10,'2020-10-01','2020-10-31','2',NULL,500000,500000,0,0,0,0,0,0,0,0,0,0,425000,false,NULL,NULL,NULL,500000,60000000,77500,75000,NULL,NULL,'0',22,0,NULL),
 (5,5,true,false,9,'2020-09-01','2020-09-30','2',NULL,350000,350000,350000,54250,350000,32500,350000,35000,350000,14000,350000,10500,258000,false,NULL,NULL,NULL,0,NULL,0,0,20000,0,'0',21,0,NULL),
 (6,5,true,false,10,'2020-10-01','2020-10-31','2',NULL,350000,350000,350000,54250,400000,40000,350000,35000,350000,14000,350000,10500,250500,false,NULL,NULL,NULL,0,NULL,0,0,20000,0,'0',22,0,NULL),
 (7,3,true,false,10,'2020-10-05','2020-10-05','6','6',10000,10000,0,0,0,0,0,0,0,0,0,0,10000,false,NULL,NULL,NULL,0,NULL,0,0,NULL,NULL,'0',1,1000,'G'),
 (8,3,true,false,10,'2020-10-20','2020-10-20','6','6',12000,12000,0,0,0,0,0,0,0,0,0,0,12000,false,NULL,NULL,NULL,0,NULL,0,0,NULL,NULL,'0',1,1000,'G');

-- Tóth Éva (kilépett 2020.06.30.): január-június
INSERT INTO "SZAMFEJT" ("SZAMFAZON","JOGAZON","AKTUALIS","HOKOZI","IDOSZAK","SzamfejtesKezdet","SzamfejtesVeg","FOGJEL","AlapBer","OsszesBer","SzocHoAdoAlap","SzocHoOsszeg","SZJAAlap","SZJAMerteke","NyugdijJarulekAlap","NyugdijjJarulekOsszeg","TermEgeszsegBiztJarulekAlap","TermEgeszsegBiztJarulekOsszeg","PenzbeliEgeszsegBiztJarulekAlap","PenzbeliEgeszsegBiztJarulekOsszeg","KIFIZETENDO","LedolgozottNapokSzama")
 SELECT 100+h, 4, true, false, h, make_date(2020,h,1), (make_date(2020,h,1) + interval '1 month - 1 day')::date, '2',
        250000, 250000, 250000, 43750, 250000, 37500, 250000, 25000, 250000, 10000, 250000, 7500, 170000, 21
 FROM generate_series(1,6) AS h;

INSERT INTO "SZEJUT" ("SZEJUTAZON","SZAMFAZON","EGYEBAZON","SzamitasiMod","AdatlapSor","OSSZEG","AdoAlap","OsztalekTipus") VALUES
 (1,101,1,'3',NULL,10000,0,false),(2,102,1,'3',NULL,10000,0,false),
 (3,6,2,'1','1',50000,50000,false),(4,6,3,'1','1',20000,8000,false),(5,6,4,'2','167',100000,100000,true);
UPDATE "SZAMFEJT" SET "NemOsszevonandoSZJA_"=15000 WHERE "SZAMFAZON"=6;
UPDATE "SZAMFEJT" SET "CsaladiKedvTermbenijarOsszeg"=COALESCE("CsaladiKedvTermbenijarOsszeg",0),
  "CsaladiKedvPenzbenijarOsszeg"=0, "CsaladiKedvNyugdijjarOsszeg"=0, "Anya4GyermekSZJAKedvAtalanyOsszeg"=0,
  "HazasKedvezmenyErteke"=0, "EltartottKedvezmenyErteke"=COALESCE("EltartottKedvezmenyErteke",0), "SzemelyiKedvMerteke"=0;

INSERT INTO "SZNEMREND" ("SZNEMRENDAZON","SZAMFAZON","AdatlapSor","OSSZEG") VALUES (1,103,'2',20000);
INSERT INTO "SZTBEL" ("SZTBELAZON","SZAMFAZON","ELLATAS","NyugdijJarKoteles") VALUES (1,104,30000,true);
INSERT INTO "SZTAVOL" ("SZTAVOLAZON","SZAMFAZON","TAVOKAZ","NapokSzama") VALUES (1,106,16,5),(2,2,16,2);
INSERT INTO "SZLEVON" ("SZLEVONAZON","SZAMFAZON","MEGNEVEZES","HatarozatSzam","AdatlapSor","LEVOSSZEG","TARTOZAS") VALUES
 (1,2,'Végrehajtás (Szegedi Járásbíróság)','12.Vh.123/2019/4',NULL,30000,150000),
 (2,2,'Szakszervezeti tagdíj',NULL,'55',2000,NULL),
 (3,106,'Szakszervezeti tagdíj',NULL,'55',2000,1000);

SELECT setval(pg_get_serial_sequence('"' || t || '"', k), 1000) FROM (VALUES
 ('VALLAL','VAZON'),('SZEMELY','SZEMAZON'),('JOGVISZONY','JOGAZON'),('JOGEltartott','JOGEltartottAZON'),
 ('KilepoAdatlapAdat','KilepoAdatlapAdatAZON'),('SZJAAdatlapAdat','SZJAAdatlapAdatAZON'),('SzemelySZJAAdat','SzemelySZJAAdatAZON'),
 ('SZAMFEJT','SZAMFAZON'),('EGYEBJUT','EGYEBAZON'),('SZEJUT','SZEJUTAZON'),('SZNEMREND','SZNEMRENDAZON'),
 ('SZLEVON','SZLEVONAZON'),('SZTBEL','SZTBELAZON'),('SZTAVOL','SZTAVOLAZON')) AS s(t,k);
