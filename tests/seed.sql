DELETE FROM ApplyJob; DELETE FROM Qualification; DELETE FROM Experience; DELETE FROM Resume;
INSERT INTO Resume VALUES ('asha', 'Asha Rao', 'asha@example.com', '9876543210', '12 Park Street', '700016', 'A testing role',
    '1995-04-30', 'Indian', 'Software', 'C#, SQL', 'English', 'Female', 'India', 'Acme Ltd', 'C#\\SQL, O''Reilly');
INSERT INTO Resume (UserName, ApplicantName) VALUES ('ravi', 'Ravi Kumar');
INSERT INTO ApplyJob VALUES (7, 'asha'), (8, 'ravi');
INSERT INTO Qualification VALUES ('asha', 1, 'City College', 'State University', 'B.Sc', 2016, 720, 1000);
INSERT INTO Experience VALUES ('asha', 1, 'Acme Ltd', 450000, 36, 'Testing');
