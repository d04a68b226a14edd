-- Sample data for a first try (README) and for the tests: the practice's ICO, a doctor and a few patients.
update nastaveni set ico = '12345678';
insert into uzivatele (id, podpis) values (1, 'MUDr. Jana Dvořáková');
insert into pacienti (titul, jmeno, prijmeni, rodnecislo, kodpojistovny) values ('', 'Jan', 'Novák', '7001011234', '111');
insert into pacienti (titul, jmeno, prijmeni, rodnecislo, kodpojistovny) values ('Ing.', 'Petra', 'Svobodová', '8555123456', '201');
insert into pacienti (titul, jmeno, prijmeni, rodnecislo, kodpojistovny) values ('', 'Karel', 'Černý', '6203154321', '211');
insert into pacienti (titul, jmeno, prijmeni, rodnecislo, kodpojistovny) values ('Mgr.', 'Eva', 'Bílá', '9062204567', '111');
