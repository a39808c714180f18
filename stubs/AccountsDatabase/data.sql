-- The outside package's own rows in the stand-in: its user, company, codes, two customers and two suppliers to import.
-- MSTR's password is the package's, kept here; the link never sends it.
INSERT INTO sys_users (user_id, user_password) VALUES ('MSTR', 'mstr-standin');
INSERT INTO sys_comp_address (coad_name, coad_usersort1) VALUES ('Harbour Crew Accounts', 'ACTIVE');
INSERT INTO sys_currency (currency_code, currency_symbol, currency_name) VALUES ('GBP', '£', 'Pound Sterling'), ('USD', '$', 'US Dollar'), ('EUR', '€', 'Euro');
INSERT INTO sys_vatcontrol (vat_code, vat_rate) VALUES ('0', 0), ('1', 20);
INSERT INTO sl_analysis (sacode, saname) VALUES ('4000', 'Crew services'), ('4000USD', 'Crew services in USD'), ('1200', 'Bank current account');
INSERT INTO pl_analysis (pacode, paname) VALUES ('5000', 'Contractor salaries'), ('2100', 'Contractor payments');
INSERT INTO sl_accounts (cucode, cuname, cuaddress, cupostcode, cu_country, cu_address_user1, cu_address_user2, cuphone, cucontact, cu_email)
VALUES ('BLUEWAT', 'Blue Water Yachting', '1 Marina Walk', 'SO14 3AB', 'United Kingdom', 'Southampton', 'Hampshire', '023 8000 0001', 'Rita Shore', 'accounts@bluewater.test'),
       ('NORTHSEA', 'North Sea Marine', '9 Dock Road', 'AB11 5PQ', 'United Kingdom', 'Aberdeen', 'Aberdeenshire', '01224 000002', 'Ian Keel', 'ap@northsea.test');
INSERT INTO sl_accounts2 (cu_primary_2, cu_contact_firstname, cu_contact_surname)
SELECT cu_primary, split_part(cucontact, ' ', 1), split_part(cucontact, ' ', 2) FROM sl_accounts;
INSERT INTO pl_accounts (sucode, suname, su_contact_title, suaddress, su_address_user1, su_address_user2, supostcode, su_country, suphone,
    su_bank_sort, su_bank_ac_no, su_bank_ac_name, su_bank_bankname, su_email)
VALUES ('HALYARD1', 'Jack Halyard', 'Mr', '3 Rope Lane', 'Falmouth', 'Cornwall', 'TR11 2AA', 'United Kingdom', '07700 900001',
        '20-00-00', '12345678', 'J HALYARD', 'Quay Bank', 'jack@halyard.test'),
       ('MAST01', 'Mary Mast', 'Ms', '7 Sail Street', 'Plymouth', 'Devon', 'PL1 2BB', 'United Kingdom', '07700 900002',
        '40-00-00', '87654321', 'M MAST', 'Harbour Bank', 'mary@mast.test');
INSERT INTO pl_accounts2 (su_primary_2, su_iban_no) SELECT su_primary, NULL FROM pl_accounts;
