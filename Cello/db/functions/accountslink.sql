-- Reading the linked accounts databases (Currency_ImportFromLinkedDatabases) across databases.
CREATE EXTENSION IF NOT EXISTS dblink;
