-- A schedule entry as the appointment form reads it: with the name of the document kept on its qualification.
CREATE VIEW "ScheduleDetail" AS SELECT s.*, q."documentname1" AS "DocumentName" FROM "Schedule" s LEFT JOIN "qualification" q ON q."id" = s."QualificationID";
