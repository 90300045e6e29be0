-- Stored procedures the program calls (CommandType.StoredProcedure and EXEC), written for PostgreSQL, on which
-- the SQL Server replacement runs them. Loaded into the main database after main_schema.sql.
-- Names: tables and columns as the replacement creates them from main_schema.sql (lower case, unquoted);
-- each function is named as the procedure (lower case) and its parameters as the callers' @parameters
-- without the "@" (lower case). Output parameters are OUT parameters; a procedure whose caller reads
-- ExecuteScalar returns its value as the function's single column.

-- dbo.NummerSerie_Next_No(@company int, @navn nvarchar, @Modul varchar) -> next number of the series.
-- Bilag holds the next number to give (as NummerSerie_Next_No_TA reads it); that number is returned and the
-- series advanced (no row: NULL, which the callers turn into 0).
CREATE OR REPLACE FUNCTION nummerserie_next_no(company integer, navn varchar, modul varchar)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    next_no integer;
BEGIN
    UPDATE nummerserie s
       SET bilag = COALESCE(s.bilag, 0) + 1
     WHERE s.id = (SELECT x.id FROM nummerserie x
                    WHERE x.company = nummerserie_next_no.company
                      AND lower(x.serienavn) = lower(nummerserie_next_no.navn)
                      AND lower(x.modul) = lower(nummerserie_next_no.modul)
                    ORDER BY x.id LIMIT 1)
    RETURNING s.bilag - 1 INTO next_no;
    RETURN next_no;
END $$;

-- dbo.NummerSerie_NotUsed_No(@company int, @navn nvarchar, @Modul varchar, @ThisNo int): hands a number
-- back to its series when it is the last one given; returns the series' number after that.
CREATE OR REPLACE FUNCTION nummerserie_notused_no(company integer, navn varchar, modul varchar, thisno integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    sid integer;
    last_no integer;
BEGIN
    SELECT x.id, x.bilag INTO sid, last_no FROM nummerserie x
     WHERE x.company = nummerserie_notused_no.company
       AND lower(x.serienavn) = lower(nummerserie_notused_no.navn)
       AND lower(x.modul) = lower(nummerserie_notused_no.modul)
     ORDER BY x.id LIMIT 1
     FOR UPDATE;
    IF sid IS NULL THEN
        RETURN NULL;
    END IF;
    IF last_no - 1 = thisno THEN
        UPDATE nummerserie SET bilag = thisno WHERE id = sid;
        last_no := thisno;
    END IF;
    RETURN last_no;
END $$;

-- dbo.NummerSerie_Upd(@Company int, @Name nvarchar, @Bilag int, @Modul varchar): sets the series' number
-- (adds the series when the company has none of that name in the module).
CREATE OR REPLACE FUNCTION nummerserie_upd(company integer, name varchar, bilag integer, modul varchar)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE nummerserie x
       SET bilag = nummerserie_upd.bilag
     WHERE x.company = nummerserie_upd.company
       AND lower(x.serienavn) = lower(nummerserie_upd.name)
       AND lower(x.modul) = lower(nummerserie_upd.modul);
    IF NOT FOUND THEN
        INSERT INTO nummerserie (company, serienavn, bilag, modul)
        VALUES (nummerserie_upd.company, nummerserie_upd.name, nummerserie_upd.bilag, nummerserie_upd.modul);
    END IF;
    RETURN nummerserie_upd.bilag;
END $$;

-- dbo.Get_Next_TransAkt(@Table1ID bigint OUTPUT): a new posting transaction number (row in TransAkt).
CREATE OR REPLACE FUNCTION get_next_transakt(OUT table1id bigint)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO transakt (dateused) VALUES (localtimestamp) RETURNING id INTO table1id;
END $$;

-- dbo.Get_Next_TransAkt_Inven_Trans(@Table1ID bigint OUTPUT): a new stock identification number
-- (row in TransAkt_Inven_Trans).
CREATE OR REPLACE FUNCTION get_next_transakt_inven_trans(OUT table1id bigint)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO transakt_inven_trans (dateused) VALUES (localtimestamp) RETURNING id INTO table1id;
END $$;

-- dbo.Bilag_Next_No(@navn nvarchar) -> next receipt number of the named POS series (table Bilag).
CREATE OR REPLACE FUNCTION bilag_next_no(navn varchar)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    next_no integer;
BEGIN
    UPDATE bilag b
       SET bilag = COALESCE(b.bilag, 0) + 1
     WHERE lower(b.name) = lower(bilag_next_no.navn)
    RETURNING b.bilag INTO next_no;
    RETURN next_no;
END $$;

-- dbo.Bilag_Upd(@Name nvarchar, @Bilag int): sets the named POS series' number.
CREATE OR REPLACE FUNCTION bilag_upd(name varchar, bilag integer)
RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE bilag b SET bilag = bilag_upd.bilag WHERE lower(b.name) = lower(bilag_upd.name);
    IF NOT FOUND THEN
        INSERT INTO bilag (name, bilag) VALUES (bilag_upd.name, bilag_upd.bilag);
    END IF;
    RETURN bilag_upd.bilag;
END $$;

-- dbo.Vare_Sel_All(@Company int): all items of the company, in item number order.
CREATE OR REPLACE FUNCTION vare_sel_all(company integer)
RETURNS SETOF vare
LANGUAGE sql STABLE AS $$
    SELECT v.* FROM vare v WHERE v.company = vare_sel_all.company ORDER BY v.varenr;
$$;

-- EXEC PROC_WorkOrder_DetailsReport_EmployeeWorkHours @WoNo: the time lines of one work order (by its
-- number) with employee name, time entry type and its cost price (the employee's own price first).
CREATE OR REPLACE FUNCTION proc_workorder_detailsreport_employeeworkhours(wono integer)
RETURNS TABLE ("Id" integer, "Company" integer, "employee_id" integer, "employee_name" varchar,
               "work_order_id" integer, "start_datetime" timestamp, "quantity" numeric, "quantityReal" numeric,
               "quantityTimespan" varchar, "time_entry_types_id" integer, "time_entry_types_name" varchar,
               "time_entry_types_cost_price" numeric)
LANGUAGE sql STABLE AS $$
    SELECT w.id, w.company, w.employee_id, m.name::varchar, w.work_order_id, w.start_datetime::timestamp,
           w.quantity, w.quantityreal, w.quantitytimespan::varchar, w.time_entry_types_id, t.name::varchar,
           COALESCE(mt.cost_price, t.cost_price, 0)
      FROM work_task_lines_temp w
      LEFT JOIN medarbejder m ON m.id = w.employee_id
      LEFT JOIN timeentrytypes t ON t.id = w.time_entry_types_id
      LEFT JOIN LATERAL (SELECT e.cost_price FROM medarbtimeentrytypes e
                          WHERE e.employee_id = w.employee_id AND e.time_entry_types_id = w.time_entry_types_id
                          ORDER BY e.id LIMIT 1) mt ON true
     WHERE w.work_order_id = proc_workorder_detailsreport_employeeworkhours.wono
     ORDER BY w.start_datetime, w.id;
$$;
