-- Stands in for the accounts package's SQL Server database that the accounts link (AccessAccountsDatabaseLink) posts to
-- and imports from: the tables and columns the link reads and writes, and its AA_* procedures as functions. Written
-- from the link's code. The package's own import of posted temp rows is a trigger.

-- The package's users; the link signs its work as MSTR (PS_User_Id, the temp rows' user columns).
CREATE TABLE sys_users (user_id text PRIMARY KEY, user_password text NOT NULL);
-- The company; coad_usersort1 ACTIVE marks the database in use.
CREATE TABLE sys_comp_address (coad_primary serial PRIMARY KEY, coad_name text, coad_usersort1 text);
CREATE TABLE sys_currency (currency_code text PRIMARY KEY, currency_symbol text, currency_name text);
CREATE TABLE sys_vatcontrol (vat_code text PRIMARY KEY, vat_rate numeric);

-- Customers (sales ledger) and suppliers (purchase ledger), each with its second table.
CREATE TABLE sl_accounts (cu_primary serial PRIMARY KEY, cucode text UNIQUE NOT NULL, cuname text, cuaddress text, cupostcode text, cu_country text,
    cu_address_user1 text, cu_address_user2 text, cuphone text, cuphone2 text, cucontact text, cufax text, cu_email text, cuuser1 text,
    cu_inv_email_subject text, cu_any_currency smallint DEFAULT 0, cu_inv_doc_dest text, cubalance numeric DEFAULT 0, cu_credit_limit numeric DEFAULT 0,
    cu_on_stop smallint DEFAULT 0, cu_user_id text);
CREATE TABLE sl_accounts2 (cu_primary_2 integer PRIMARY KEY REFERENCES sl_accounts, cu_contact_firstname text, cu_contact_surname text);
CREATE TABLE sl_addresses (sl_ad_primary serial PRIMARY KEY, ad_acc_code text, ad_code integer, ad_address text, ad_definable_1 text,
    ad_definable_2 text, ad_postcode text, ad_country text, ad_email text, ad_usertext1 text, ad_def_invoice smallint DEFAULT 0);
CREATE TABLE sl_analysis (sacode text PRIMARY KEY, saname text);
CREATE TABLE pl_accounts (su_primary serial PRIMARY KEY, sucode text UNIQUE NOT NULL, suname text, su_contact_title text, su_contact_fname text,
    su_contact_surname text, su_contact_job text, suaddress text, su_address_user1 text, su_address_user2 text, supostcode text, su_country text,
    suphone text, sufax text, su_mobile text, su_bank_sort text, su_bank_ac_no text, su_bank_ac_name text, su_bank_bacsref text, su_bank_bankname text,
    su_email text, suuser1 text, suuser2 text, suuser3 text, su_multi_curr boolean DEFAULT false, su_user_id text);
CREATE TABLE pl_accounts2 (su_primary_2 integer PRIMARY KEY REFERENCES pl_accounts, su_iban_no text);

-- Sales orders as the link writes them (temp) and as the package keeps them.
CREATE TABLE sop_trn_temp (sop_order_id integer, sop_order_line_no integer, sop_status_temp integer, sop_account text, sop_customer_ref text,
    sop_entrytype text, sop_order_type text, sop_user_id text, sop_order_date timestamp, sop_order_description text, sop_line_detail text,
    sop_analysis text, sop_delivery_address_no integer, sop_qty_ordered numeric, sop_unitcost numeric, sop_vatcode text, sop_tax_amount numeric,
    sop_user_key1 text, sop_user_key2 text, sop_currencycode text, sop_currency_rate numeric, sop_currency_unitcost numeric, sop_currency_entry integer);
CREATE TABLE ord_header (oh_primary serial PRIMARY KEY, oh_type text, oh_account text, oh_description text, oh_date timestamp, oh_user_id text,
    oh_currencycode text, oh_currency_rate numeric, oh_status integer DEFAULT 0, oh_document_primary integer);
CREATE TABLE ord_detail (od_primary serial PRIMARY KEY, od_order_number integer REFERENCES ord_header, od_line_no integer, od_customer_ref text,
    od_details text, od_analysis text, od_qty numeric, od_unitcost numeric, od_vatcode text, od_vat numeric, od_user_key1 text, od_user_key2 text,
    od_currency_unitcost numeric);

-- Sales ledger transactions and their detail lines.
CREATE TABLE sl_transactions (st_primary serial PRIMARY KEY, st_copycust text, st_trantype text, st_header_ref text, st_header_key integer,
    st_date timestamp, st_description text, st_nett numeric, st_vat numeric, st_gross numeric, st_unallocated numeric, st_curr_unal numeric,
    st_currencycode text, st_alloc_user1 text, st_user_id text);
CREATE TABLE sl_pl_nl_detail (det_primary serial PRIMARY KEY, det_header_key integer, det_header_ref text, det_type text, det_description text,
    det_analysis text, det_nett numeric, det_vat numeric);

-- Sales, purchase and nominal ledger transactions as the link writes them (temp), the purchase ledger's kept ones, and
-- the allocation lines the link writes and the allocations the package keeps.
CREATE TABLE sl_trn_temp (sl_tran_id integer, sl_detail_line_no integer, sl_status_temp integer, sl_user_id text, sl_transaction_type text,
    sl_customer_code text, sl_tran_reference text, sl_tran_date timestamp, sl_tran_description text, sl_detail_analysis_code text,
    sl_detail_home_value numeric, sl_detail_description text, sl_do_not_batch integer, sl_currency_type text, sl_currencycode text,
    sl_currencysymbol text, sl_currency_rate numeric, sl_detail_curr_gross numeric, sl_currency_rate_chnged integer);
CREATE TABLE pl_trn_temp (pl_tran_id integer, pl_detail_line_no integer, pl_status_temp integer, pl_user_id text, pl_transaction_type text,
    pl_supplier_code text, pl_tran_reference text, pl_tran_date timestamp, pl_tran_description text, pl_detail_analysis_code text,
    pl_detail_home_value numeric, pl_currencysymbol text, pl_currency_rate numeric, pl_detail_curr_gross numeric, pl_currency_entry_mode text,
    pl_detail_description text, pl_order_number integer, pl_do_not_batch integer);
CREATE TABLE nl_trn_temp (nl_tran_id integer, nl_detail_line_no integer, nl_status_temp integer, nl_user_id text, nl_module text,
    nl_transaction_type text, nl_gross_contra integer, nl_tran_reference text, nl_currencysymbol text, nl_currencycode text, nl_currency_type text,
    nl_currency_rate numeric, nl_transaction_date timestamp, nl_description text, nl_credit_debit_transaction text, nl_journal_account text,
    nl_home_transaction_value numeric, nl_currency_gross numeric, nl_detail_date timestamp, nl_detail_jnl_reference text,
    nl_detail_description text, nl_post_contra integer, nl_do_not_batch integer);
CREATE TABLE cst_trn_temp (cst_tran_id integer, cst_status_temp integer, cst_user_id text, cst_tran_status text, cst_tran_type text,
    cst_tran_reference text, cst_tran_date timestamp, cst_week_no integer, cst_description text, cst_costheader text, cst_resource text,
    cst_currencycode text, cst_quantity numeric, cst_home_price numeric, cst_curr_price numeric, cst_costcentre text, cst_do_not_batch integer,
    cst_exclude_resorce_flag integer, cst_enter_currency integer);
CREATE TABLE pl_analysis (pacode text PRIMARY KEY, paname text);
CREATE TABLE prc_price_recs (prcode text PRIMARY KEY, prdescription text);
CREATE TABLE cst_costcentre (cc_code text PRIMARY KEY, cc_name text);
CREATE TABLE pl_transactions (pt_primary serial PRIMARY KEY, pt_copysupp text, pt_trantype text, pt_header_ref text, pt_date timestamp,
    pt_description text, pt_gross numeric, pt_unallocated numeric, pt_currencycode text, pt_alloc_user1 text, pt_user_id text, pt_order_number integer);
CREATE TABLE sl_allocation_temp (sl_al_id integer, sl_al_line_number integer, sl_al_status integer, sl_al_primary integer, sl_al_user_id text,
    sl_al_currency_symbol text, sl_al_value numeric, sl_al_dispute integer);
CREATE TABLE pl_allocation_temp (pl_al_id integer, pl_al_line_number integer, pl_al_status integer, pl_al_primary integer, pl_al_user_id text,
    pl_al_currency_symbol text, pl_al_value numeric, pl_al_dispute integer);
CREATE TABLE nl_transactions (nt_primary serial PRIMARY KEY, nt_header_primary integer, nt_tran_id integer, nt_line_no integer, nt_module text,
    nt_transaction_type text, nt_reference text, nt_date timestamp, nt_description text, nt_credit_debit text, nt_account text, nt_value numeric,
    nt_currency_gross numeric, nt_currencycode text, nt_user_id text);
CREATE TABLE sl_allocation_history (al_primary serial PRIMARY KEY, al_ledger text, al_group integer, al_tran_primary integer, al_value numeric,
    al_date timestamp, al_user_id text, al_correction integer);

-- A user the package knows, or an error as the package gives it.
CREATE FUNCTION aa_check_user(user_id text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
IF NOT EXISTS (SELECT 1 FROM sys_users u WHERE u.user_id = aa_check_user.user_id) THEN
    RAISE EXCEPTION 'User % is not a user of this company.', aa_check_user.user_id;
END IF;
END $$;

-- The package's import of a posted sales order: temp lines set to status 1 become an order header with its lines.
CREATE FUNCTION sop_trn_temp_import() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE header integer;
BEGIN
FOR header IN SELECT DISTINCT sop_order_id FROM sop_trn_temp WHERE sop_status_temp = 1 LOOP
    WITH h AS (
        INSERT INTO ord_header (oh_type, oh_account, oh_description, oh_date, oh_user_id, oh_currencycode, oh_currency_rate)
        SELECT CASE WHEN t.sop_order_type = 'CRN' THEN 'C' ELSE 'O' END, t.sop_account, t.sop_order_description, t.sop_order_date, t.sop_user_id,
            t.sop_currencycode, t.sop_currency_rate
        FROM sop_trn_temp t WHERE t.sop_order_id = header AND t.sop_status_temp = 1 ORDER BY t.sop_order_line_no LIMIT 1
        RETURNING oh_primary)
    INSERT INTO ord_detail (od_order_number, od_line_no, od_customer_ref, od_details, od_analysis, od_qty, od_unitcost, od_vatcode, od_vat,
        od_user_key1, od_user_key2, od_currency_unitcost)
    SELECT h.oh_primary, t.sop_order_line_no, t.sop_customer_ref, t.sop_line_detail, t.sop_analysis, t.sop_qty_ordered, t.sop_unitcost, t.sop_vatcode,
        t.sop_tax_amount, t.sop_user_key1, t.sop_user_key2, t.sop_currency_unitcost
    FROM h, sop_trn_temp t WHERE t.sop_order_id = header AND t.sop_status_temp = 1;
    DELETE FROM sop_trn_temp WHERE sop_order_id = header AND sop_status_temp = 1;
END LOOP;
RETURN NULL;
END $$;
CREATE TRIGGER sop_trn_temp_import AFTER UPDATE OF sop_status_temp ON sop_trn_temp FOR EACH STATEMENT EXECUTE FUNCTION sop_trn_temp_import();

-- The package's import of posted ledger lines (status 2): each reference becomes a transaction of its customer or
-- supplier with its lines, payments and credit notes as credits; nothing is left allocated.
CREATE FUNCTION sl_trn_temp_import() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE r record; primary_key integer;
BEGIN
FOR r IN SELECT sl_tran_reference, min(sl_customer_code) AS customer, min(sl_transaction_type) AS trantype, min(sl_tran_date) AS date,
    min(sl_tran_description) AS description, sum(sl_detail_home_value) AS gross, min(sl_currencycode) AS currency, min(sl_user_id) AS user_id
    FROM sl_trn_temp WHERE sl_status_temp = 2 GROUP BY sl_tran_reference LOOP
    INSERT INTO sl_transactions (st_copycust, st_trantype, st_header_ref, st_date, st_description, st_nett, st_vat, st_gross, st_unallocated,
        st_curr_unal, st_currencycode, st_alloc_user1, st_user_id)
    VALUES (r.customer, r.trantype, r.sl_tran_reference, r.date, r.description, r.gross, 0, r.gross, r.gross, r.gross, r.currency, r.user_id, r.user_id)
    RETURNING st_primary INTO primary_key;
    UPDATE sl_transactions SET st_header_key = primary_key WHERE st_primary = primary_key;
    INSERT INTO sl_pl_nl_detail (det_header_key, det_header_ref, det_type, det_description, det_analysis, det_nett, det_vat)
    SELECT primary_key, sl_tran_reference, sl_transaction_type, sl_detail_description, sl_detail_analysis_code, sl_detail_home_value, 0
    FROM sl_trn_temp WHERE sl_status_temp = 2 AND sl_tran_reference = r.sl_tran_reference ORDER BY sl_detail_line_no;
    UPDATE sl_accounts SET cubalance = cubalance + CASE WHEN r.trantype = 'INV' THEN r.gross ELSE -r.gross END WHERE cucode = r.customer;
END LOOP;
DELETE FROM sl_trn_temp WHERE sl_status_temp = 2;
RETURN NULL;
END $$;
CREATE TRIGGER sl_trn_temp_import AFTER UPDATE OF sl_status_temp ON sl_trn_temp FOR EACH STATEMENT EXECUTE FUNCTION sl_trn_temp_import();

-- The purchase ledger's: each temp transaction (PL_TRAN_ID) becomes one, keeping its order number, which the link's
-- allocation lines are matched on.
CREATE FUNCTION pl_trn_temp_import() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
INSERT INTO pl_transactions (pt_copysupp, pt_trantype, pt_header_ref, pt_date, pt_description, pt_gross, pt_unallocated, pt_currencycode, pt_alloc_user1, pt_user_id,
    pt_order_number)
SELECT min(pl_supplier_code), min(pl_transaction_type), min(pl_tran_reference), min(pl_tran_date), min(pl_tran_description), sum(pl_detail_home_value),
    sum(pl_detail_home_value), min(pl_currencysymbol), min(pl_user_id), min(pl_user_id), min(pl_order_number)
FROM pl_trn_temp WHERE pl_status_temp = 2 GROUP BY pl_tran_id ORDER BY pl_tran_id;
DELETE FROM pl_trn_temp WHERE pl_status_temp = 2;
RETURN NULL;
END $$;
CREATE TRIGGER pl_trn_temp_import AFTER UPDATE OF pl_status_temp ON pl_trn_temp FOR EACH STATEMENT EXECUTE FUNCTION pl_trn_temp_import();

-- Allocates the lines of allocation group PS_AllocationTempID of the sales (S) or purchase (P) ledger: each line's
-- value comes off its transaction's unallocated amount and is kept in the allocation history; the lines are removed.
CREATE FUNCTION aa_trn_multi_allocate_s(ps_allocationtempid integer, ps_allocdate timestamp, ps_ledger text, ps_correction integer, ps_allocuser text)
    RETURNS void LANGUAGE plpgsql AS $$
BEGIN
PERFORM aa_check_user(ps_allocuser);
IF ps_ledger = 'S' THEN
    IF NOT EXISTS (SELECT 1 FROM sl_allocation_temp WHERE sl_al_id = ps_allocationtempid) THEN
        RAISE EXCEPTION 'Allocation % has no lines.', ps_allocationtempid;
    END IF;
    UPDATE sl_transactions t SET st_unallocated = t.st_unallocated - a.value, st_curr_unal = t.st_curr_unal - a.value
    FROM (SELECT sl_al_primary, sum(sl_al_value) AS value FROM sl_allocation_temp WHERE sl_al_id = ps_allocationtempid GROUP BY sl_al_primary) a
    WHERE t.st_primary = a.sl_al_primary;
    INSERT INTO sl_allocation_history (al_ledger, al_group, al_tran_primary, al_value, al_date, al_user_id, al_correction)
    SELECT 'S', sl_al_id, sl_al_primary, sl_al_value, ps_allocdate, ps_allocuser, ps_correction FROM sl_allocation_temp WHERE sl_al_id = ps_allocationtempid;
    DELETE FROM sl_allocation_temp WHERE sl_al_id = ps_allocationtempid;
ELSE
    IF NOT EXISTS (SELECT 1 FROM pl_allocation_temp WHERE pl_al_id = ps_allocationtempid) THEN
        RAISE EXCEPTION 'Allocation % has no lines.', ps_allocationtempid;
    END IF;
    UPDATE pl_transactions t SET pt_unallocated = t.pt_unallocated - a.value
    FROM (SELECT pl_al_primary, sum(pl_al_value) AS value FROM pl_allocation_temp WHERE pl_al_id = ps_allocationtempid GROUP BY pl_al_primary) a
    WHERE t.pt_primary = a.pl_al_primary;
    INSERT INTO sl_allocation_history (al_ledger, al_group, al_tran_primary, al_value, al_date, al_user_id, al_correction)
    SELECT 'P', pl_al_id, pl_al_primary, pl_al_value, ps_allocdate, ps_allocuser, ps_correction FROM pl_allocation_temp WHERE pl_al_id = ps_allocationtempid;
    DELETE FROM pl_allocation_temp WHERE pl_al_id = ps_allocationtempid;
END IF;
END $$;

-- A customer's address added (PS_Address_Number 0, the next number) or edited; returns its primary key.
CREATE FUNCTION aa_edit_sl_address_s(ps_address_number integer, ps_user_id text, ps_account_code text, ps_address text DEFAULT NULL,
    ps_definable_address_1 text DEFAULT NULL, ps_definable_address_2 text DEFAULT NULL, ps_postcode text DEFAULT NULL, ps_country text DEFAULT NULL,
    ps_email_address text DEFAULT NULL, ps_user_text_1 text DEFAULT NULL, ps_def_invoice_address smallint DEFAULT 0) RETURNS TABLE(return_value integer) LANGUAGE plpgsql AS $$
DECLARE id integer; number integer := ps_address_number;
BEGIN
PERFORM aa_check_user(ps_user_id);
IF NOT EXISTS (SELECT 1 FROM sl_accounts WHERE cucode = ps_account_code) THEN RAISE EXCEPTION 'Customer % does not exist.', ps_account_code; END IF;
IF coalesce(number, 0) = 0 THEN
    SELECT coalesce(max(ad_code), 0) + 1 INTO number FROM sl_addresses WHERE ad_acc_code = ps_account_code;
    INSERT INTO sl_addresses (ad_acc_code, ad_code) VALUES (ps_account_code, number);
END IF;
UPDATE sl_addresses SET ad_address = ps_address, ad_definable_1 = ps_definable_address_1, ad_definable_2 = ps_definable_address_2, ad_postcode = ps_postcode,
    ad_country = ps_country, ad_email = ps_email_address, ad_usertext1 = ps_user_text_1, ad_def_invoice = ps_def_invoice_address
WHERE ad_acc_code = ps_account_code AND ad_code = number RETURNING sl_ad_primary INTO id;
IF id IS NULL THEN RAISE EXCEPTION 'Address % of % does not exist.', number, ps_account_code; END IF;
RETURN QUERY SELECT id;
END $$;

CREATE FUNCTION aa_sl_address_delete_s(ps_accountcode text, ps_user_id text, ps_addressnumber integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
PERFORM aa_check_user(ps_user_id);
DELETE FROM sl_addresses WHERE ad_acc_code = ps_accountcode AND ad_code = ps_addressnumber;
END $$;

-- A customer or supplier removed, which the package refuses while it has transactions.
CREATE FUNCTION aa_sl_account_delete_s(ps_user_id text, ps_account_code text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
PERFORM aa_check_user(ps_user_id);
IF EXISTS (SELECT 1 FROM sl_transactions WHERE st_copycust = ps_account_code) THEN RAISE EXCEPTION 'Customer % has transactions.', ps_account_code; END IF;
DELETE FROM sl_addresses WHERE ad_acc_code = ps_account_code;
DELETE FROM sl_accounts2 WHERE cu_primary_2 IN (SELECT cu_primary FROM sl_accounts WHERE cucode = ps_account_code);
DELETE FROM sl_accounts WHERE cucode = ps_account_code;
END $$;

CREATE FUNCTION aa_pl_account_delete_s(ps_user_id text, ps_account_code text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
PERFORM aa_check_user(ps_user_id);
IF EXISTS (SELECT 1 FROM pl_transactions WHERE pt_copysupp = ps_account_code) THEN RAISE EXCEPTION 'Supplier % has transactions.', ps_account_code; END IF;
DELETE FROM pl_accounts2 WHERE su_primary_2 IN (SELECT su_primary FROM pl_accounts WHERE sucode = ps_account_code);
DELETE FROM pl_accounts WHERE sucode = ps_account_code;
END $$;

-- A sales ledger transaction removed with its lines and its allocations' history.
CREATE FUNCTION aa_sltrn_delete_s(ps_user_id text, ps_primary integer) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
PERFORM aa_check_user(ps_user_id);
DELETE FROM sl_pl_nl_detail WHERE det_header_key = ps_primary;
DELETE FROM sl_allocation_history WHERE al_ledger = 'S' AND al_tran_primary = ps_primary;
DELETE FROM sl_transactions WHERE st_primary = ps_primary;
END $$;

-- Confirms a processed sales order's document (PS_Confirm, its new status).
CREATE FUNCTION aa_sop_confirm_document_s(ps_user_id text, ps_confirm integer, ps_id integer, ps_error_number text DEFAULT NULL)
    RETURNS TABLE("PS_Error_Number" text) LANGUAGE plpgsql AS $$
BEGIN
PERFORM aa_check_user(ps_user_id);
UPDATE ord_header SET oh_status = ps_confirm WHERE oh_primary = ps_id;
IF NOT FOUND THEN RAISE EXCEPTION 'Order % does not exist.', ps_id; END IF;
RETURN QUERY SELECT ' '::text;
END $$;

-- Processes the nominal ledger temp lines of PS_TRN_TEMP_ID (status PS_Proccess_Status) into nominal transactions under one
-- header; returns the header.
CREATE FUNCTION aa_process_nl_trn_temp_s(ps_trn_temp_id integer, ps_user_id text, ps_proccess_status integer) RETURNS TABLE(return_value integer) LANGUAGE plpgsql AS $$
DECLARE header integer;
BEGIN
PERFORM aa_check_user(ps_user_id);
IF NOT EXISTS (SELECT 1 FROM nl_trn_temp WHERE nl_tran_id = ps_trn_temp_id AND nl_status_temp = ps_proccess_status) THEN
    RAISE EXCEPTION 'Nominal batch % has no lines to process.', ps_trn_temp_id;
END IF;
SELECT coalesce(max(nt_header_primary), 0) + 1 INTO header FROM nl_transactions;
INSERT INTO nl_transactions (nt_header_primary, nt_tran_id, nt_line_no, nt_module, nt_transaction_type, nt_reference, nt_date, nt_description,
    nt_credit_debit, nt_account, nt_value, nt_currency_gross, nt_currencycode, nt_user_id)
SELECT header, nl_tran_id, nl_detail_line_no, nl_module, nl_transaction_type, nl_tran_reference, coalesce(nl_transaction_date, now()),
    coalesce(nl_detail_description, nl_description), nl_credit_debit_transaction, nl_journal_account, nl_home_transaction_value, nl_currency_gross,
    nl_currencycode, ps_user_id
FROM nl_trn_temp WHERE nl_tran_id = ps_trn_temp_id AND nl_status_temp = ps_proccess_status ORDER BY nl_detail_line_no;
DELETE FROM nl_trn_temp WHERE nl_tran_id = ps_trn_temp_id AND nl_status_temp = ps_proccess_status;
RETURN QUERY SELECT header;
END $$;

-- A customer added (PS_Insert_Flag 1) or edited; returns its primary key.
CREATE FUNCTION aa_sl_account_insert_edit_s(ps_insert_flag integer, ps_user_id text, ps_account text, ps_user1 text DEFAULT NULL, ps_name text DEFAULT NULL,
    ps_address text DEFAULT NULL, ps_address_user1 text DEFAULT NULL, ps_address_user2 text DEFAULT NULL, ps_postcode text DEFAULT NULL,
    ps_country text DEFAULT NULL, ps_inv_email_subject text DEFAULT NULL, ps_email text DEFAULT NULL, ps_any_currency smallint DEFAULT 0,
    ps_inv_doc_dest text DEFAULT NULL) RETURNS TABLE(return_value integer) LANGUAGE plpgsql AS $$
DECLARE id integer;
BEGIN
PERFORM aa_check_user(ps_user_id);
IF ps_insert_flag = 1 THEN
    INSERT INTO sl_accounts (cucode) VALUES (ps_account) RETURNING cu_primary INTO id;
    INSERT INTO sl_accounts2 (cu_primary_2) VALUES (id);
ELSE
    SELECT cu_primary INTO id FROM sl_accounts WHERE cucode = ps_account;
    IF id IS NULL THEN RAISE EXCEPTION 'Customer % does not exist.', ps_account; END IF;
END IF;
UPDATE sl_accounts SET cuuser1 = ps_user1, cuname = ps_name, cuaddress = ps_address, cu_address_user1 = ps_address_user1,
    cu_address_user2 = ps_address_user2, cupostcode = ps_postcode, cu_country = ps_country, cu_inv_email_subject = ps_inv_email_subject,
    cu_email = ps_email, cu_any_currency = ps_any_currency, cu_inv_doc_dest = ps_inv_doc_dest, cu_user_id = ps_user_id
WHERE cu_primary = id;
RETURN QUERY SELECT id;
END $$;

-- A supplier added (PS_Insert_Flag 1) or edited; returns its primary key.
CREATE FUNCTION aa_pl_account_insert_edit_s(ps_insert_flag integer, ps_user_id text, ps_account_code text, ps_account_name text DEFAULT NULL,
    ps_contact_title text DEFAULT NULL, ps_contact_fname text DEFAULT NULL, ps_contact_surname text DEFAULT NULL, ps_contact_job text DEFAULT NULL,
    ps_address text DEFAULT NULL, ps_town text DEFAULT NULL, ps_county text DEFAULT NULL, ps_postcode text DEFAULT NULL, ps_country text DEFAULT NULL,
    ps_phone text DEFAULT NULL, ps_fax text DEFAULT NULL, ps_mobile_number text DEFAULT NULL, ps_email_address text DEFAULT NULL,
    ps_bank_name text DEFAULT NULL, ps_bank_sort text DEFAULT NULL, ps_bank_account_no text DEFAULT NULL, ps_bank_account_name text DEFAULT NULL,
    ps_bacs_reference text DEFAULT NULL, ps_iban_number text DEFAULT NULL, ps_user1 text DEFAULT NULL, ps_user2 text DEFAULT NULL,
    ps_user3 text DEFAULT NULL, ps_multi_curr_flag boolean DEFAULT false) RETURNS TABLE(return_value integer) LANGUAGE plpgsql AS $$
DECLARE id integer;
BEGIN
PERFORM aa_check_user(ps_user_id);
IF ps_insert_flag = 1 THEN
    INSERT INTO pl_accounts (sucode) VALUES (ps_account_code) RETURNING su_primary INTO id;
    INSERT INTO pl_accounts2 (su_primary_2) VALUES (id);
ELSE
    SELECT su_primary INTO id FROM pl_accounts WHERE sucode = ps_account_code;
    IF id IS NULL THEN RAISE EXCEPTION 'Supplier % does not exist.', ps_account_code; END IF;
END IF;
UPDATE pl_accounts SET suname = ps_account_name, su_contact_title = ps_contact_title, su_contact_fname = ps_contact_fname,
    su_contact_surname = ps_contact_surname, su_contact_job = ps_contact_job, suaddress = ps_address, su_address_user1 = ps_town,
    su_address_user2 = ps_county, supostcode = ps_postcode, su_country = ps_country, suphone = ps_phone, sufax = ps_fax, su_mobile = ps_mobile_number,
    su_email = ps_email_address, su_bank_bankname = ps_bank_name, su_bank_sort = ps_bank_sort, su_bank_ac_no = ps_bank_account_no,
    su_bank_ac_name = ps_bank_account_name, su_bank_bacsref = ps_bacs_reference, suuser1 = ps_user1, suuser2 = ps_user2, suuser3 = ps_user3,
    su_multi_curr = ps_multi_curr_flag, su_user_id = ps_user_id
WHERE su_primary = id;
UPDATE pl_accounts2 SET su_iban_no = ps_iban_number WHERE su_primary_2 = id;
RETURN QUERY SELECT id;
END $$;

-- Processes a sales order (PS_ID, its header) into a sales ledger invoice (document type I, order O) or credit note (C):
-- the transaction with its nett, VAT and gross from the lines, and one detail line per order line. The link gives the
-- invoice's VAT with each line that carries VAT (AccessAccountsDatabaseLink.CreateAgencyInvoice), so it is taken once.
CREATE FUNCTION aa_sop_process_batch_s(ps_id integer, ps_document_type text, ps_user_id text, ps_process integer,
    ps_document_primary integer DEFAULT NULL, ps_error_number text DEFAULT NULL)
    RETURNS TABLE("PS_Document_Primary" integer, "PS_Error_Number" text) LANGUAGE plpgsql AS $$
DECLARE h ord_header; primary_key integer;
BEGIN
PERFORM aa_check_user(ps_user_id);
IF ps_document_type <> 'I' THEN RAISE EXCEPTION 'Document type % is not processed here.', ps_document_type; END IF;
SELECT * INTO h FROM ord_header WHERE oh_primary = ps_id;
IF h.oh_primary IS NULL THEN RAISE EXCEPTION 'Order % does not exist.', ps_id; END IF;
IF h.oh_document_primary IS NULL THEN
    INSERT INTO sl_transactions (st_copycust, st_trantype, st_header_ref, st_date, st_description, st_nett, st_vat, st_gross, st_unallocated,
        st_curr_unal, st_currencycode, st_alloc_user1, st_user_id)
    SELECT h.oh_account, CASE WHEN h.oh_type = 'C' THEN 'CRN' ELSE 'INV' END, h.oh_description, h.oh_date, h.oh_description, n.nett, n.vat,
        n.nett + n.vat, n.nett + n.vat, n.nett + n.vat, h.oh_currencycode, ps_user_id, ps_user_id
    FROM (SELECT coalesce(sum(od_qty * od_unitcost), 0) AS nett, coalesce(max(od_vat), 0) AS vat FROM ord_detail WHERE od_order_number = ps_id) n
    RETURNING st_primary INTO primary_key;
    UPDATE sl_transactions SET st_header_key = primary_key WHERE st_primary = primary_key;
    INSERT INTO sl_pl_nl_detail (det_header_key, det_header_ref, det_type, det_description, det_analysis, det_nett, det_vat)
    SELECT primary_key, h.oh_description, CASE WHEN h.oh_type = 'C' THEN 'CRN' ELSE 'INV' END, d.od_details, d.od_analysis, d.od_qty * d.od_unitcost, d.od_vat
    FROM ord_detail d WHERE d.od_order_number = ps_id ORDER BY d.od_line_no;
    UPDATE ord_header SET oh_document_primary = primary_key, oh_status = ps_process WHERE oh_primary = ps_id;
    UPDATE sl_accounts SET cubalance = cubalance + (SELECT st_gross FROM sl_transactions WHERE st_primary = primary_key) WHERE cucode = h.oh_account;
END IF;
RETURN QUERY SELECT coalesce(primary_key, h.oh_document_primary), ' '::text;
END $$;
