-- Database objects that the eJor module's SQL reads (PostgreSQL form of the host's SQL Server objects).
-- Runs once on a fresh database. Procedures are set-returning functions; a NULL parameter sets no bound;
-- a period is by day: from Start to the whole End day. Bodies use $1.. because parameters share column names.

CREATE TABLE list_of_warehouses (
  list_of_warehouses_id integer PRIMARY KEY,
  name text NOT NULL,
  ad_department text
);

CREATE VIEW qcp01007 AS
  SELECT list_of_warehouses_id AS w_id, name AS w_name FROM list_of_warehouses ORDER BY list_of_warehouses_id;

CREATE TABLE ejor_bill (              -- one row per e-prescription sale bill
  num text PRIMARY KEY,               -- the bill's number, its barcode
  bill_id text,
  w_id integer REFERENCES list_of_warehouses,
  org_name text,
  converted_date timestamp,
  entry_date timestamp DEFAULT now(),
  customer_name text, customer_register text, phone text, description text, note text,
  pa_name text,                       -- the transaction's meaning
  factory_bill_act_id integer NOT NULL DEFAULT 1070,
  vat_bill_id text, vat_date timestamp, vat_lottery text, vat_amount numeric(18,2)
);

CREATE TABLE ejor_bill_line (
  num text REFERENCES ejor_bill,
  row_no integer,
  product_name text,
  quantity numeric(18,2), price numeric(18,2), amount numeric(18,2),
  PRIMARY KEY (num, row_no)
);

CREATE TABLE ejor_refund (
  refund_bill_id text, num text, row_no integer,
  refund_quantity numeric(18,2), amount numeric(18,2),
  refund_date timestamp NOT NULL DEFAULT now(),
  user_id integer,
  PRIMARY KEY (refund_bill_id, num, row_no),
  FOREIGN KEY (num, row_no) REFERENCES ejor_bill_line
);

CREATE SEQUENCE ejor_refund_seq;

CREATE VIEW qcp15007 AS
  SELECT b.*, w.name AS warehouse,
         coalesce((SELECT sum(l.amount) FROM ejor_bill_line l WHERE l.num = b.num), 0) AS total_amount
  FROM ejor_bill b LEFT JOIN list_of_warehouses w ON w.list_of_warehouses_id = b.w_id;

CREATE FUNCTION qcp01005_e_user_id() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_user::text';

-- true when t lies in the period (a NULL bound sets no bound; the end day counts whole)
CREATE FUNCTION ejor_in_period(t timestamp, s timestamp, e timestamp) RETURNS boolean
LANGUAGE sql IMMUTABLE AS
  'SELECT ($2 IS NULL OR $1 >= $2) AND ($3 IS NULL OR $1 < date_trunc(''day'', $3) + interval ''1 day'')';

CREATE FUNCTION EJorPrintOut(city integer, "dateStart" timestamp, "dateEnd" timestamp)
RETURNS TABLE (n integer, "Topic_date" text, "EJorEvent_date" timestamp, "Quantity_ceaseCost" numeric,
               reason text, "Quantity_total" numeric, total numeric)
LANGUAGE sql STABLE AS $$
  SELECT NULL::integer, b.bill_id, b.converted_date,
         coalesce((SELECT sum(l.quantity) FROM ejor_bill_line l WHERE l.num = b.num), 0),
         b.pa_name,
         (SELECT count(*) FROM ejor_bill_line l WHERE l.num = b.num)::numeric,
         b.total_amount
  FROM qcp15007 b
  WHERE ($1 IS NULL OR b.w_id = $1) AND ejor_in_period(b.converted_date, $2, $3)
  ORDER BY b.converted_date, b.num
$$;

CREATE FUNCTION rep_eJor("Start" timestamp, "End" timestamp, w_id integer)
RETURNS TABLE (warehouse text, date timestamp, bill_id text, num text, product_act_name text,
               customer_name text, customer_register text, entry_user_name text, phone text,
               description text, row_no integer, product_name text, quantity numeric, price numeric,
               amount numeric, vat_bill_id text)
LANGUAGE sql STABLE AS $$
  SELECT b.warehouse, b.converted_date, b.bill_id, b.num, b.pa_name, b.customer_name, b.customer_register,
         qcp01005_e_user_id(), b.phone, b.description, l.row_no, l.product_name, l.quantity, l.price, l.amount,
         b.vat_bill_id
  FROM qcp15007 b JOIN ejor_bill_line l ON l.num = b.num
  WHERE ($3 IS NULL OR b.w_id = $3) AND ejor_in_period(b.converted_date, $1, $2)
  ORDER BY b.converted_date, b.num, l.row_no
$$;

CREATE FUNCTION rep_eJor_tailan_edit("Start" timestamp, "End" timestamp, w_id integer)
RETURNS TABLE (warehouse text, refund_bill_id text, w_name text, refund_quantity numeric, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT w.name, r.refund_bill_id, l.product_name, r.refund_quantity, r.amount
  FROM ejor_refund r
  JOIN ejor_bill_line l ON l.num = r.num AND l.row_no = r.row_no
  JOIN ejor_bill b ON b.num = r.num
  LEFT JOIN list_of_warehouses w ON w.list_of_warehouses_id = b.w_id
  WHERE ($3 IS NULL OR b.w_id = $3) AND ejor_in_period(r.refund_date, $1, $2)
  ORDER BY r.refund_date, r.refund_bill_id, r.row_no
$$;

-- Refunds bill num: its lines not refunded yet, whole, under one new refund bill id (no rows if none left).
CREATE FUNCTION eJor_refund(num text, user_id integer) RETURNS TABLE (refund_bill_id text)
LANGUAGE sql AS $$
  WITH id AS (SELECT 'R' || nextval('ejor_refund_seq') AS rid),
  ins AS (
    INSERT INTO ejor_refund (refund_bill_id, num, row_no, refund_quantity, amount, refund_date, user_id)
    SELECT id.rid, l.num, l.row_no, l.quantity, l.amount, now(), $2
    FROM id, ejor_bill_line l
    WHERE l.num = $1
      AND NOT EXISTS (SELECT 1 FROM ejor_refund r WHERE r.num = l.num AND r.row_no = l.row_no)
    RETURNING ejor_refund.refund_bill_id)
  SELECT DISTINCT ins.refund_bill_id FROM ins
$$;

CREATE FUNCTION rep_eJor_oz_tailan("Start" timestamp, "End" timestamp, w_id integer)
RETURNS TABLE (date date, product_name text, sale_quantity numeric, sale_amount numeric,
               refund_quantity numeric, refund_amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT m.d, m.p, sum(m.sq), sum(m.sa), sum(m.rq), sum(m.ra)
  FROM (
    SELECT b.converted_date::date, l.product_name, l.quantity, l.amount, 0, 0
    FROM ejor_bill b JOIN ejor_bill_line l ON l.num = b.num
    WHERE ($3 IS NULL OR b.w_id = $3) AND ejor_in_period(b.converted_date, $1, $2)
    UNION ALL
    SELECT r.refund_date::date, l.product_name, 0, 0, r.refund_quantity, r.amount
    FROM ejor_refund r
    JOIN ejor_bill_line l ON l.num = r.num AND l.row_no = r.row_no
    JOIN ejor_bill b ON b.num = r.num
    WHERE ($3 IS NULL OR b.w_id = $3) AND ejor_in_period(r.refund_date, $1, $2)
  ) m (d, p, sq, sa, rq, ra)
  GROUP BY m.d, m.p
  ORDER BY m.d, m.p
$$;
