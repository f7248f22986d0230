-- Part of the host stand-in (not the module's own code): PostgreSQL functions for the T-SQL built-ins that
-- the given SQL calls. The host quotes a bare datepart: DateAdd(dd, ...) arrives as DateAdd('dd', ...).
-- Only the day dateparts dd, d, day are supported; others raise an error.
-- A number used as a date counts days from 1900-01-01 (0 is 1900-01-01), as in SQL Server.

CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp';

CREATE FUNCTION tsql_day_part(part text) RETURNS boolean LANGUAGE plpgsql IMMUTABLE AS $$
BEGIN
  IF lower(part) IN ('dd', 'd', 'day') THEN RETURN true; END IF;
  RAISE EXCEPTION 'datepart "%" is not supported (only dd, d, day)', part;
END $$;

CREATE FUNCTION dateadd(part text, n integer, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN tsql_day_part(part) THEN d + n * interval ''1 day'' END';

CREATE FUNCTION dateadd(part text, n integer, d integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
  'SELECT dateadd(part, n, timestamp ''1900-01-01'' + d * interval ''1 day'')';

-- day boundaries crossed from a to b, as SQL Server counts them
CREATE FUNCTION datediff(part text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN tsql_day_part(part) THEN b::date - a::date END';

CREATE FUNCTION datediff(part text, a integer, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT datediff(part, timestamp ''1900-01-01'' + a * interval ''1 day'', b)';
