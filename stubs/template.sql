-- The tables of template.mdb, the Jet stand-in's database file (see OleDb.cs), made at build.
create table notes (id integer primary key, title text, text text, date_created datetime, date_modified datetime);
create table keywords (id integer primary key, name text);
create table keywordnotemap (nid integer, kid integer);
