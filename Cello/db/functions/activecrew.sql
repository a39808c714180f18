-- A crew member as the schedule overview lists it: with the colour of the department and the name of the rank.
CREATE VIEW "ActiveContractor" AS SELECT c.*, d."colour" AS "Colour", r."name" AS "RankName"
FROM "Contractor" c LEFT JOIN "department" d ON d."id" = c."DepartmentID" LEFT JOIN "rank" r ON r."id" = c."RankID";
