-- Stand-in for Microsoft SQL Server: helper objects that every database served by the stand-in holds
-- (T-SQL types as domains, T-SQL functions, the catalog views sys.* / INFORMATION_SCHEMA.* / sysobjects).
-- Run by the server once per database and process; every statement may run again.

DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_collation WHERE collname = 'da_ci') THEN
    CREATE COLLATION public.da_ci (provider = icu, locale = 'da-DK-u-ks-level2', deterministic = false);
  END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tinyint') THEN CREATE DOMAIN public.tinyint AS smallint; END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tbit') THEN CREATE DOMAIN public.tbit AS smallint; END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tmoney') THEN CREATE DOMAIN public.tmoney AS numeric(19,4); END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'ntext') THEN CREATE DOMAIN public.ntext AS text COLLATE da_ci; END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'image') THEN CREATE DOMAIN public.image AS bytea; END IF;
END $$;

CREATE SCHEMA IF NOT EXISTS tds_sys;

-- string + string
CREATE OR REPLACE FUNCTION tds_sys.concat_text(text, text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 || $2';
DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = tds_sys.concat_text);
  END IF;
  -- SUM over int gives int, as on SQL Server
  IF NOT EXISTS (SELECT 1 FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'public' AND p.proname = 'sum') THEN
    CREATE AGGREGATE public.sum(integer) (SFUNC = int4pl, STYPE = integer);
    CREATE FUNCTION tds_sys.sum_int2(s integer, v smallint) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN v IS NULL THEN s ELSE coalesce(s, 0) + v END';
    CREATE AGGREGATE public.sum(smallint) (SFUNC = tds_sys.sum_int2, STYPE = integer);
  END IF;
END $$;

-- bit written as boolean (CAST(1 AS bit)) goes into bit columns
CREATE OR REPLACE FUNCTION tds_sys.bool_to_int2(boolean) RETURNS smallint LANGUAGE sql IMMUTABLE STRICT AS 'SELECT CASE WHEN $1 THEN 1::smallint ELSE 0::smallint END';
DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'boolean'::regtype AND casttarget = 'smallint'::regtype) THEN
    CREATE CAST (boolean AS smallint) WITH FUNCTION tds_sys.bool_to_int2(boolean) AS ASSIGNMENT;
  END IF;
END $$;

-- numbers compare with strings (SQL Server converts implicitly)
DO $$
DECLARE t text;
BEGIN
  FOREACH t IN ARRAY ARRAY['smallint', 'integer', 'bigint', 'numeric'] LOOP
    IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = t::regtype AND casttarget = 'text'::regtype) THEN
      EXECUTE 'CREATE CAST (' || t || ' AS text) WITH INOUT AS IMPLICIT';
    END IF;
  END LOOP;
END $$;

-- ISNULL(x, ''): the blank string converted to x's type
CREATE OR REPLACE FUNCTION tds_sys.isnull_blank(v anyelement) RETURNS anyelement LANGUAGE plpgsql IMMUTABLE AS $f$
BEGIN
  IF v IS NOT NULL THEN RETURN v; END IF;
  IF pg_typeof(v) IN ('timestamp'::regtype, 'timestamptz'::regtype, 'date'::regtype) THEN RETURN '1900-01-01'; END IF;
  IF pg_typeof(v) IN ('smallint'::regtype, 'integer'::regtype, 'bigint'::regtype, 'numeric'::regtype, 'real'::regtype, 'double precision'::regtype) THEN RETURN 0; END IF;
  RETURN '';
END $f$;

-- a time as SQL Server's datetime holds it: in steps of 1/300 second (.000, .003, .007)
CREATE OR REPLACE FUNCTION tds_sys.datetime_round(t timestamp) RETURNS timestamp(3) LANGUAGE sql IMMUTABLE AS $f$
  SELECT (date_trunc('second', t) + make_interval(secs => round(round(extract(epoch FROM t - date_trunc('second', t)) * 300) * 10 / 3.0) / 1000.0))::timestamp(3)$f$;
CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp(3) LANGUAGE sql VOLATILE AS 'SELECT tds_sys.datetime_round(clock_timestamp()::timestamp)';
CREATE OR REPLACE FUNCTION public.getutcdate() RETURNS timestamp(3) LANGUAGE sql VOLATILE AS $f$SELECT tds_sys.datetime_round(clock_timestamp() AT TIME ZONE 'UTC')$f$;
CREATE OR REPLACE FUNCTION public.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION public.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $f$SELECT repeat(' ', $1)$f$;
CREATE OR REPLACE FUNCTION public.replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION public.datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE OR REPLACE FUNCTION public.datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE OR REPLACE FUNCTION public.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2), lower($1))';
CREATE OR REPLACE FUNCTION public.charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN strpos(lower(substr($2, $3)), lower($1)) = 0 THEN 0 ELSE strpos(lower(substr($2, $3)), lower($1)) + $3 - 1 END';
-- database names in the spelling the server was given (kept as the database's comment)
CREATE OR REPLACE FUNCTION public.db_name() RETURNS text LANGUAGE sql STABLE AS
  $f$SELECT coalesce(shobj_description(d.oid, 'pg_database'), d.datname::text) FROM pg_database d WHERE d.datname = current_database()$f$;
CREATE OR REPLACE FUNCTION public.db_name(integer) RETURNS text LANGUAGE sql STABLE AS
  $f$SELECT coalesce(shobj_description(d.oid, 'pg_database'), d.datname::text) FROM pg_database d WHERE d.oid = $1::oid$f$;
CREATE OR REPLACE FUNCTION public.suser_sname() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_user::text';
CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::int';
CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::int';
CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::int';
CREATE OR REPLACE FUNCTION public.round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION public.round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
CREATE OR REPLACE FUNCTION public.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$SELECT CASE WHEN $1 ~ '^\s*[-+]?[0-9]*\.?[0-9]+\s*$' THEN 1 ELSE 0 END$f$;
CREATE OR REPLACE FUNCTION public.str(double precision, integer DEFAULT 10, integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT lpad(round($1::numeric, $3)::text, $2)';

CREATE OR REPLACE FUNCTION public.scope_identity() RETURNS numeric(38,0) LANGUAGE plpgsql VOLATILE AS $f$
BEGIN
  RETURN lastval();
EXCEPTION WHEN others THEN
  RETURN NULL;
END $f$;

-- 'dbo.[Name]', '[Name]', 'tempdb..#t' to the relation
CREATE OR REPLACE FUNCTION tds_sys.relation(name text) RETURNS regclass LANGUAGE plpgsql STABLE AS $f$
DECLARE n text := lower(name);
BEGIN
  n := replace(replace(n, '[', ''), ']', '');
  n := regexp_replace(n, '^.*\.', '');
  RETURN to_regclass(quote_ident(n));
END $f$;

CREATE OR REPLACE FUNCTION public.object_id(name text, kind text DEFAULT NULL) RETURNS integer LANGUAGE plpgsql STABLE AS $f$
DECLARE r regclass := tds_sys.relation(name);
BEGIN
  IF r IS NULL THEN
    -- a procedure (a function of that name)
    IF kind IS NULL OR upper(trim(kind)) = 'P' THEN
      RETURN (SELECT min(p.oid)::int FROM pg_proc p JOIN pg_namespace s ON s.oid = p.pronamespace
              WHERE s.nspname = 'public' AND p.proname = lower(regexp_replace(replace(replace(name, '[', ''), ']', ''), '^.*\.', '')));
    END IF;
    RETURN NULL;
  END IF;
  IF kind IS NOT NULL AND upper(trim(kind)) = 'V' AND (SELECT relkind FROM pg_class WHERE oid = r) <> 'v' THEN RETURN NULL; END IF;
  IF kind IS NOT NULL AND upper(trim(kind)) = 'U' AND (SELECT relkind FROM pg_class WHERE oid = r) NOT IN ('r', 'p') THEN RETURN NULL; END IF;
  RETURN r::oid::int;
END $f$;

CREATE OR REPLACE FUNCTION public.object_name(id integer) RETURNS text LANGUAGE sql STABLE AS
  $f$SELECT coalesce(obj_description(c.oid, 'pg_class'), c.relname::text) FROM pg_class c WHERE c.oid = $1::oid$f$;
CREATE OR REPLACE FUNCTION public.object_schema_name(id integer) RETURNS text LANGUAGE sql STABLE AS $f$SELECT 'dbo'::text$f$;
CREATE OR REPLACE FUNCTION public.schema_name() RETURNS text LANGUAGE sql STABLE AS $f$SELECT 'dbo'::text$f$;
CREATE OR REPLACE FUNCTION public.quotename(text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$SELECT '[' || replace($1, ']', ']]') || ']'$f$;

CREATE OR REPLACE FUNCTION public.col_length(tbl text, col text) RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT CASE WHEN a.atttypmod > 4 AND t.typname IN ('varchar', 'bpchar') THEN (a.atttypmod - 4) * 2
              WHEN t.typname IN ('text', 'ntext', 'bytea', 'image') THEN -1 ELSE a.attlen::int END
  FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid
  WHERE a.attrelid = tds_sys.relation(tbl) AND a.attname = lower(col) AND NOT a.attisdropped$f$;

CREATE OR REPLACE FUNCTION public.ident_current(tbl text) RETURNS numeric(38,0) LANGUAGE plpgsql VOLATILE AS $f$
DECLARE r regclass := tds_sys.relation(tbl); seq text; v bigint; called boolean;
BEGIN
  IF r IS NULL THEN RETURN NULL; END IF;
  SELECT pg_get_serial_sequence(r::text, a.attname) INTO seq FROM pg_attribute a WHERE a.attrelid = r AND a.attidentity <> '' LIMIT 1;
  IF seq IS NULL THEN RETURN NULL; END IF;
  EXECUTE 'SELECT last_value, is_called FROM ' || seq INTO v, called;
  RETURN v;
END $f$;

CREATE OR REPLACE FUNCTION public.ident_seed(tbl text) RETURNS numeric(38,0) LANGUAGE sql STABLE AS $f$
  SELECT s.seqstart FROM pg_attribute a JOIN pg_depend d ON d.refobjid = a.attrelid AND d.refobjsubid = a.attnum
  JOIN pg_sequence s ON s.seqrelid = d.objid WHERE a.attrelid = tds_sys.relation(tbl) AND a.attidentity <> '' LIMIT 1$f$;

-- CONVERT(datetime, '2024.01.31', 102) and friends
CREATE OR REPLACE FUNCTION tds_sys.parse_date(s text, style integer) RETURNS timestamp LANGUAGE plpgsql IMMUTABLE AS $f$
BEGIN
  IF s IS NULL THEN RETURN NULL; END IF;
  s := trim(s);
  -- unseparated and ISO forms are read the same whatever the style
  IF s ~ '^\d{8}$' THEN RETURN to_timestamp(s, 'YYYYMMDD')::timestamp; END IF;
  IF s ~ '^\d{4}-\d{2}-\d{2}' THEN RETURN s::timestamp; END IF;
  RETURN CASE style
    WHEN 101 THEN to_timestamp(s, 'MM/DD/YYYY')::timestamp
    WHEN 102 THEN to_timestamp(s, 'YYYY.MM.DD HH24:MI:SS')::timestamp
    WHEN 103 THEN to_timestamp(s, 'DD/MM/YYYY HH24:MI:SS')::timestamp
    WHEN 104 THEN to_timestamp(s, 'DD.MM.YYYY HH24:MI:SS')::timestamp
    WHEN 105 THEN to_timestamp(s, 'DD-MM-YYYY HH24:MI:SS')::timestamp
    WHEN 112 THEN to_timestamp(s, 'YYYYMMDD')::timestamp
    ELSE s::timestamp END;
END $f$;

CREATE OR REPLACE FUNCTION tds_sys.format_date(d timestamp, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE style
    WHEN 101 THEN to_char(d, 'MM/DD/YYYY') WHEN 102 THEN to_char(d, 'YYYY.MM.DD') WHEN 103 THEN to_char(d, 'DD/MM/YYYY')
    WHEN 104 THEN to_char(d, 'DD.MM.YYYY') WHEN 105 THEN to_char(d, 'DD-MM-YYYY') WHEN 108 THEN to_char(d, 'HH24:MI:SS')
    WHEN 112 THEN to_char(d, 'YYYYMMDD') WHEN 120 THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS')
    WHEN 121 THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS.MS') WHEN 23 THEN to_char(d, 'YYYY-MM-DD')
    ELSE to_char(d, 'YYYY-MM-DD HH24:MI:SS') END$f$;
CREATE OR REPLACE FUNCTION tds_sys.format_date(d text, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT d';
CREATE OR REPLACE FUNCTION tds_sys.format_date(d numeric, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT d::text';

CREATE OR REPLACE FUNCTION tds_sys.dateadd(part text, n double precision, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
  SELECT d + CASE part
    WHEN 'year' THEN make_interval(years => n::int) WHEN 'yy' THEN make_interval(years => n::int) WHEN 'yyyy' THEN make_interval(years => n::int)
    WHEN 'quarter' THEN make_interval(months => 3 * n::int) WHEN 'qq' THEN make_interval(months => 3 * n::int)
    WHEN 'month' THEN make_interval(months => n::int) WHEN 'mm' THEN make_interval(months => n::int) WHEN 'm' THEN make_interval(months => n::int)
    WHEN 'week' THEN make_interval(weeks => n::int) WHEN 'wk' THEN make_interval(weeks => n::int) WHEN 'ww' THEN make_interval(weeks => n::int)
    WHEN 'hour' THEN make_interval(hours => n::int) WHEN 'hh' THEN make_interval(hours => n::int)
    WHEN 'minute' THEN make_interval(mins => n::int) WHEN 'mi' THEN make_interval(mins => n::int) WHEN 'n' THEN make_interval(mins => n::int)
    WHEN 'second' THEN make_interval(secs => n) WHEN 'ss' THEN make_interval(secs => n) WHEN 's' THEN make_interval(secs => n)
    WHEN 'millisecond' THEN make_interval(secs => n / 1000) WHEN 'ms' THEN make_interval(secs => n / 1000)
    ELSE make_interval(days => n::int) END$f$;

CREATE OR REPLACE FUNCTION tds_sys.datediff(part text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE
    WHEN part IN ('year', 'yy', 'yyyy') THEN (extract(year FROM b) - extract(year FROM a))::int
    WHEN part IN ('month', 'mm', 'm') THEN ((extract(year FROM b) - extract(year FROM a)) * 12 + extract(month FROM b) - extract(month FROM a))::int
    WHEN part IN ('week', 'wk', 'ww') THEN ((b::date - a::date) / 7)::int
    WHEN part IN ('hour', 'hh') THEN floor(extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
    WHEN part IN ('minute', 'mi', 'n') THEN floor(extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
    WHEN part IN ('second', 'ss', 's') THEN floor(extract(epoch FROM date_trunc('second', b) - date_trunc('second', a)))::int
    ELSE (b::date - a::date) END$f$;

CREATE OR REPLACE FUNCTION tds_sys.datepart(part text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE
    WHEN part IN ('year', 'yy', 'yyyy') THEN extract(year FROM d) WHEN part IN ('month', 'mm', 'm') THEN extract(month FROM d)
    WHEN part IN ('day', 'dd', 'd') THEN extract(day FROM d) WHEN part IN ('hour', 'hh') THEN extract(hour FROM d)
    WHEN part IN ('minute', 'mi', 'n') THEN extract(minute FROM d) WHEN part IN ('second', 'ss', 's') THEN floor(extract(second FROM d))
    WHEN part IN ('week', 'wk', 'ww', 'isowk', 'isoww') THEN extract(week FROM d) WHEN part IN ('weekday', 'dw') THEN extract(dow FROM d) + 1
    WHEN part IN ('dayofyear', 'dy', 'y') THEN extract(doy FROM d) WHEN part IN ('quarter', 'qq', 'q') THEN extract(quarter FROM d)
    ELSE extract(day FROM d) END::int$f$;
CREATE OR REPLACE FUNCTION tds_sys.datename(part text, d timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT tds_sys.datepart(part, d)::text';

-- SQL Server type name of a column
CREATE OR REPLACE FUNCTION tds_sys.sql_type(typid oid) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT CASE t.typname
    WHEN 'int4' THEN 'int' WHEN 'int8' THEN 'bigint' WHEN 'int2' THEN 'smallint' WHEN 'tinyint' THEN 'tinyint'
    WHEN 'tbit' THEN 'bit' WHEN 'bool' THEN 'bit' WHEN 'numeric' THEN 'decimal' WHEN 'tmoney' THEN 'money'
    WHEN 'float8' THEN 'float' WHEN 'float4' THEN 'real' WHEN 'varchar' THEN 'nvarchar' WHEN 'bpchar' THEN 'nchar'
    WHEN 'text' THEN 'nvarchar' WHEN 'ntext' THEN 'ntext' WHEN 'timestamp' THEN 'datetime' WHEN 'timestamptz' THEN 'datetimeoffset'
    WHEN 'date' THEN 'date' WHEN 'time' THEN 'time' WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'bytea' THEN 'varbinary'
    WHEN 'image' THEN 'image' ELSE t.typname::text END
  FROM pg_type t WHERE t.oid = typid$f$;

CREATE OR REPLACE VIEW tds_sys.is_tables AS
  SELECT current_database()::varchar(128) COLLATE da_ci AS table_catalog, 'dbo'::varchar(128) COLLATE da_ci AS table_schema,
         coalesce(obj_description(c.oid, 'pg_class'), c.relname::text)::varchar(128) COLLATE da_ci AS table_name,
         (CASE WHEN c.relkind = 'v' THEN 'VIEW' ELSE 'BASE TABLE' END)::varchar(10) AS table_type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p');

CREATE OR REPLACE VIEW tds_sys.is_columns AS
  SELECT current_database()::varchar(128) COLLATE da_ci AS table_catalog, 'dbo'::varchar(128) COLLATE da_ci AS table_schema,
         coalesce(obj_description(c.oid, 'pg_class'), c.relname::text)::varchar(128) COLLATE da_ci AS table_name,
         coalesce(col_description(c.oid, a.attnum), a.attname::text)::varchar(128) COLLATE da_ci AS column_name,
         (row_number() OVER (PARTITION BY c.oid ORDER BY a.attnum))::int AS ordinal_position,
         pg_get_expr(d.adbin, d.adrelid)::varchar(4000) AS column_default,
         (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::varchar(3) AS is_nullable,
         tds_sys.sql_type(a.atttypid)::varchar(128) AS data_type,
         (CASE WHEN t.typname IN ('varchar', 'bpchar') AND a.atttypmod > 4 THEN a.atttypmod - 4
               WHEN t.typname IN ('text', 'bytea') THEN -1 WHEN t.typname IN ('ntext', 'image') THEN 1073741823 END)::int AS character_maximum_length,
         (CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN ((a.atttypmod - 4) >> 16) & 65535
               WHEN t.typname = 'int4' THEN 10 WHEN t.typname = 'int8' THEN 19 WHEN t.typname = 'int2' THEN 5 WHEN t.typname = 'tinyint' THEN 3
               WHEN t.typname = 'tmoney' THEN 19 WHEN t.typname = 'float8' THEN 53 WHEN t.typname = 'float4' THEN 24 END)::smallint AS numeric_precision,
         (CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN (a.atttypmod - 4) & 65535
               WHEN t.typname IN ('int4', 'int8', 'int2', 'tinyint') THEN 0 WHEN t.typname = 'tmoney' THEN 4 END)::int AS numeric_scale,
         (CASE WHEN t.typname IN ('varchar', 'bpchar', 'text', 'ntext') THEN 'Danish_Norwegian_CI_AS' END)::varchar(128) AS collation_name
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped
  JOIN pg_type t ON t.oid = a.atttypid
  LEFT JOIN pg_attrdef d ON d.adrelid = c.oid AND d.adnum = a.attnum
  WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p');

CREATE OR REPLACE VIEW tds_sys.sys_objects AS
  SELECT coalesce(obj_description(c.oid, 'pg_class'), c.relname::text)::varchar(128) COLLATE da_ci AS name, c.oid::int AS object_id,
         1 AS schema_id, (CASE c.relkind WHEN 'v' THEN 'V ' ELSE 'U ' END)::char(2) AS type,
         (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'USER_TABLE' END)::varchar(60) AS type_desc, 0 AS parent_object_id
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p')
  UNION ALL
  SELECT p.proname::varchar(128) COLLATE da_ci, p.oid::int, 1, 'P '::char(2), 'SQL_STORED_PROCEDURE'::varchar(60), 0
  FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'public' AND p.prokind IN ('f', 'p') AND p.prorettype <> 'internal'::regtype;

CREATE OR REPLACE VIEW tds_sys.sys_tables AS
  SELECT name, object_id, schema_id, type, type_desc FROM tds_sys.sys_objects WHERE type = 'U ';

CREATE OR REPLACE VIEW tds_sys.sys_procedures AS
  SELECT name, object_id, schema_id, type, type_desc FROM tds_sys.sys_objects WHERE type = 'P ';

CREATE OR REPLACE VIEW tds_sys.sys_schemas AS
  SELECT 'dbo'::varchar(128) COLLATE da_ci AS name, 1 AS schema_id;

-- made afresh, as a view's column types can't be replaced; is_identity is a bit, as on SQL Server
DROP VIEW IF EXISTS tds_sys.syscolumns, tds_sys.sys_columns;
CREATE OR REPLACE VIEW tds_sys.sys_columns AS
  SELECT a.attrelid::int AS object_id, coalesce(col_description(a.attrelid, a.attnum), a.attname::text)::varchar(128) COLLATE da_ci AS name,
         a.attnum::int AS column_id, (a.attidentity <> '')::int::tbit AS is_identity, (NOT a.attnotnull) AS is_nullable,
         (CASE WHEN a.atttypmod > 4 AND t.typname IN ('varchar', 'bpchar') THEN (a.atttypmod - 4) * 2 WHEN a.attlen > 0 THEN a.attlen ELSE -1 END)::smallint AS max_length,
         tds_sys.sql_type(a.atttypid)::varchar(128) AS type_name
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_type t ON t.oid = a.atttypid
  WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p') AND a.attnum > 0 AND NOT a.attisdropped;

CREATE OR REPLACE VIEW tds_sys.sysobjects AS
  SELECT name, object_id AS id, type AS xtype, type, 1 AS uid FROM tds_sys.sys_objects;

CREATE OR REPLACE VIEW tds_sys.syscolumns AS
  SELECT name, object_id AS id, column_id::smallint AS colid, max_length AS length, (CASE WHEN is_nullable THEN 1 ELSE 0 END) AS isnullable, type_name
  FROM tds_sys.sys_columns;

CREATE OR REPLACE VIEW tds_sys.sys_databases AS
  SELECT coalesce(shobj_description(oid, 'pg_database'), datname::text)::varchar(128) COLLATE da_ci AS name, oid::int AS database_id
  FROM pg_database WHERE NOT datistemplate;
CREATE OR REPLACE VIEW tds_sys.sysdatabases AS SELECT name, database_id AS dbid FROM tds_sys.sys_databases;

-- application_name carries "host|program|pid" of each TDS client
CREATE OR REPLACE VIEW tds_sys.sys_sysprocesses AS
  SELECT a.pid AS spid, d.oid::int::smallint AS dbid, split_part(a.application_name, '|', 1)::varchar(128) AS hostname,
         split_part(a.application_name, '|', 2)::varchar(128) AS program_name, split_part(a.application_name, '|', 3)::varchar(10) AS hostprocess,
         a.usename::varchar(128) AS loginame, a.state::varchar(30) AS status
  FROM pg_stat_activity a JOIN pg_database d ON d.datname = a.datname WHERE a.application_name LIKE '%|%';
CREATE OR REPLACE VIEW tds_sys.sysprocesses AS SELECT * FROM tds_sys.sys_sysprocesses;

-- sp_tablecollations_100: one row per column, collation for character columns
CREATE OR REPLACE FUNCTION tds_sys.tablecollations(tbl text)
  RETURNS TABLE (colid int, name varchar(128), tds_collation bytea, collation_name varchar(128)) LANGUAGE sql STABLE AS $f$
  SELECT (row_number() OVER (ORDER BY a.attnum))::int, coalesce(col_description(a.attrelid, a.attnum), a.attname::text)::varchar(128),
         CASE WHEN t.typname IN ('varchar', 'bpchar', 'text', 'ntext') THEN '\x0604d00000'::bytea END,
         CASE WHEN t.typname IN ('varchar', 'bpchar', 'text', 'ntext') THEN 'Danish_Norwegian_CI_AS' END::varchar(128)
  FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid
  WHERE a.attrelid = tds_sys.relation(tbl) AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum$f$;

-- SELECT ... INTO: the new table's columns get the spelling that other tables' columns of that name have
CREATE OR REPLACE FUNCTION tds_sys.name_columns(tbl text) RETURNS void LANGUAGE plpgsql AS $f$
DECLARE r record; rel regclass := tds_sys.relation(tbl);
BEGIN
  IF rel IS NULL THEN RETURN; END IF;
  FOR r IN SELECT a.attname, (SELECT d.description FROM pg_description d WHERE d.classoid = 'pg_class'::regclass AND d.objsubid > 0
                                AND lower(d.description) = a.attname::text LIMIT 1) AS disp
           FROM pg_attribute a WHERE a.attrelid = rel AND a.attnum > 0 AND NOT a.attisdropped LOOP
    IF r.disp IS NOT NULL THEN EXECUTE format('COMMENT ON COLUMN %s.%I IS %L', rel, r.attname, r.disp); END IF;
  END LOOP;
END $f$;

CREATE OR REPLACE FUNCTION public.stuff(s text, start integer, len integer, repl text) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN start < 1 OR start > length(s) + 1 THEN NULL ELSE overlay(s placing coalesce(repl, '''') from start for len) END';
