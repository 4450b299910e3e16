-- The Word template of a mail-merge letter, edited for the letter (else its type's template is used).
ALTER TABLE edex_sb_serienbrief ADD COLUMN vorlage LONGBLOB NULL;
