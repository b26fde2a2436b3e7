-- MariaDB schema behind ShowCandidateResume.aspx, and the account the SQL Server stand-in (stubs/SqlServer) signs in with.
CREATE DATABASE IF NOT EXISTS OnlineJob;
CREATE USER IF NOT EXISTS onlinejob@'127.0.0.1' IDENTIFIED BY 'onlinejob';
GRANT ALL ON OnlineJob.* TO onlinejob@'127.0.0.1';
USE OnlineJob;

CREATE TABLE IF NOT EXISTS Resume (
    UserName VARCHAR(50) PRIMARY KEY,
    ApplicantName VARCHAR(100), EmailId VARCHAR(100), MobileNumber VARCHAR(20), Address1 VARCHAR(200),
    PinNumber VARCHAR(10), Objective VARCHAR(1000), DateOfBirth DATE, Nationality VARCHAR(50),
    JobCategory VARCHAR(100), ITSkills VARCHAR(500), Language VARCHAR(200), Sex VARCHAR(10),
    Citizenship VARCHAR(50), CurrentEmpr VARCHAR(100), SkillSet VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS ApplyJob (
    ApplyID INT AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(50) NOT NULL,
    FOREIGN KEY (UserName) REFERENCES Resume (UserName)
);

CREATE TABLE IF NOT EXISTS Qualification (
    UserName VARCHAR(50) NOT NULL, QualNum INT NOT NULL,
    Institute VARCHAR(100), Board_University VARCHAR(100), Exam VARCHAR(100), YoPass INT, TotalMarks INT, OutOf INT,
    PRIMARY KEY (UserName, QualNum),
    FOREIGN KEY (UserName) REFERENCES Resume (UserName)
);

CREATE TABLE IF NOT EXISTS Experience (
    UserName VARCHAR(50) NOT NULL, ExpNum INT NOT NULL,
    CompanyDetails VARCHAR(200), Salary DECIMAL(12, 2), Duration INT, FieldOfWork VARCHAR(100),
    PRIMARY KEY (UserName, ExpNum),
    FOREIGN KEY (UserName) REFERENCES Resume (UserName)
);

-- p_Check is the condition the page builds ("and A.ApplyID='...'" or "and R.SkillSet='...'"),
-- with its quotes doubled: NO_BACKSLASH_ESCAPES makes them mean what they mean in SQL Server.
SET sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES');
DROP PROCEDURE IF EXISTS sp_ShowCandidateResumeOther;
DELIMITER //
CREATE PROCEDURE sp_ShowCandidateResumeOther(p_User VARCHAR(50), p_Check TEXT)
BEGIN
    SET @sql = CONCAT('SELECT DISTINCT R.* FROM Resume R LEFT JOIN ApplyJob A ON A.UserName = R.UserName WHERE R.UserName = ? ', p_Check);
    PREPARE stmt FROM @sql;
    EXECUTE stmt USING p_User;
    DEALLOCATE PREPARE stmt;
    SELECT QualNum, Institute, Board_University, Exam, YoPass, TotalMarks, OutOf FROM Qualification WHERE UserName = p_User ORDER BY QualNum;
    SELECT ExpNum, CompanyDetails, Salary, Duration, FieldOfWork FROM Experience WHERE UserName = p_User ORDER BY ExpNum;
END //
DELIMITER ;
