-- Schema and seed of the examination site's database (SQLite).
-- Make the database: sqlite3 src/App_Data/exam.db < src/App_Data/exam.sql
CREATE TABLE subject (
    subject_id INTEGER PRIMARY KEY AUTOINCREMENT,
    subject_name TEXT NOT NULL
);

CREATE TABLE faculty (
    user_id INTEGER PRIMARY KEY AUTOINCREMENT,
    fk_subject_id INTEGER NOT NULL REFERENCES subject(subject_id),
    first_name TEXT,
    last_name TEXT,
    email TEXT NOT NULL,
    password TEXT NOT NULL,
    qualification TEXT,
    profile_image TEXT
);

CREATE TABLE questions (
    question_id INTEGER PRIMARY KEY AUTOINCREMENT,
    fk_subject_id INTEGER NOT NULL REFERENCES subject(subject_id),
    question TEXT NOT NULL,
    optionA TEXT,
    optionB TEXT,
    optionC TEXT,
    optionD TEXT,
    correct_answer TEXT,
    question_type INTEGER NOT NULL,
    marks TEXT
);

CREATE TABLE subject_materials (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    fk_user_id INTEGER NOT NULL REFERENCES faculty(user_id),
    fk_subject_id INTEGER NOT NULL REFERENCES subject(subject_id),
    material_title TEXT,
    filepath TEXT NOT NULL
);

CREATE TABLE set_real_exam (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    fk_subject_id INTEGER NOT NULL REFERENCES subject(subject_id),
    exam_title TEXT,
    exam_date_time TEXT,
    exam_expire_date_time TEXT,
    exam_total_time TEXT,
    exam_total_question INTEGER,
    link_id TEXT,
    active INTEGER NOT NULL DEFAULT 1
);

INSERT INTO subject (subject_name) VALUES ('Computer Networks'), ('Database Systems');

-- Passwords are MD5 hashes as FormsAuthentication gives them: password1 and password2.
INSERT INTO faculty (fk_subject_id, first_name, last_name, email, password, qualification, profile_image) VALUES
    (1, 'Asha', 'Mehta', 'asha.mehta@example.com', '7C6A180B36896A0A8C02787EEAFB0E4C', 'M.Tech', ''),
    (2, 'Ravi', 'Kumar', 'ravi.kumar@example.com', '6CB75F652A9B52798EB6CF2201057C73', 'Ph.D', '');
