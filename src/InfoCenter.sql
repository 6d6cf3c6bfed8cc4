-- note-firstdate
select min(date_created) from notes
-- keywords-name-id
select name as name, id as id from keywords order by name
-- keyword-names
select name from keywords order by name
-- note-list
select id, text, date_created, title, date_modified from notes
-- note-delete
delete from notes where id={id}
-- note-get
select title, text, date_created, date_modified from notes where id=?
-- note-keywords
select k.name from keywords k, keywordnotemap m where m.kid=k.id and m.nid=? order by k.name
-- note-update
update notes set title=?, text=?, date_modified=? where id=?
-- keyword-id
select id from keywords where name=?
-- keyword-insert
insert into keywords (name) values (?)
-- note-keywords-delete
delete from keywordnotemap where nid=?
-- note-keyword-insert
insert into keywordnotemap (nid, kid) values (?, ?)
