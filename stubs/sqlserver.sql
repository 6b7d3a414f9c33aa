-- SQL Server stand-in for PostgreSQL: SQL Server's isnull(a, b), which the pages' SQL calls.
create function isnull(anyelement, anyelement) returns anyelement as 'select coalesce($1, $2)' language sql immutable;
