-- A bank account as the bank account lists draw it: with its category, currency symbol and bank's name and branch.
CREATE VIEW "BankAccountList" AS SELECT b.*, c."description" AS "Category", cu."symbol" AS "CurrencySymbol", k."name" AS "BankName", k."branch" AS "BankBranch"
    FROM "BankAccount" b LEFT JOIN "code" c ON c."id" = b."CategoryID" LEFT JOIN "currency" cu ON cu."id" = b."CurrencyID" LEFT JOIN "bank" k ON k."id" = b."BankID";
