-- A schedule entry as the appointment form reads it: with the name of the document kept on its qualification.
CREATE VIEW "ScheduleDetail" AS SELECT s.*, q."documentname1" AS "DocumentName" FROM "Schedule" s LEFT JOIN "qualification" q ON q."id" = s."QualificationID";

-- A template page as the MLC page controls and the DMLC output read it: texts as bytes, with the agency's own text of the page.
CREATE VIEW "MLCTemplatePageDetail" AS SELECT t."ID", t."SourceID", convert_to(t."Company", 'UTF8') AS "Company", convert_to(t."Regulation", 'UTF8') AS "Regulation",
    t."DocumentNumber", t."TemplateID", t."Name", p."company" AS "AgencyCompany" FROM "MLCTemplatePage" t LEFT JOIN "mlcpage" p ON p."mlctemplatepageid" = t."ID";
