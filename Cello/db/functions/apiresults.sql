-- The payment lines sent to a payment API, with whether the API took them (Success), as EburyResultsForm reads them.
CREATE OR REPLACE VIEW "ContractorPaymentLineAPIResult" AS SELECT l.*, (coalesce(l."APIReference", '') <> '' AND coalesce(l."APIError", '') = '') AS "Success"
FROM "ContractorPaymentLine" l;
