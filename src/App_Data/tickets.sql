-- The help desk's schema and seed data; loading it again starts from the seed. Ages count from the day it is loaded.
DROP DATABASE IF EXISTS helpdesk;
CREATE DATABASE helpdesk;
CREATE USER IF NOT EXISTS 'helpdesk'@'localhost' IDENTIFIED BY 'helpdesk';
GRANT ALL ON helpdesk.* TO 'helpdesk'@'localhost';
USE helpdesk;

CREATE TABLE statuses (status_id INT PRIMARY KEY, status_name VARCHAR(20) NOT NULL);
CREATE TABLE ticket_groups (group_id INT PRIMARY KEY, group_name VARCHAR(50) NOT NULL);
CREATE TABLE users (
    user_id INT PRIMARY KEY,
    user_name VARCHAR(50) NOT NULL UNIQUE,
    password VARCHAR(100) COLLATE utf8mb4_bin NOT NULL,
    group_id INT NOT NULL REFERENCES ticket_groups (group_id)
);
CREATE TABLE tickets (
    ticket_id INT AUTO_INCREMENT PRIMARY KEY,
    subject VARCHAR(200) NOT NULL,
    brand_name VARCHAR(50) NOT NULL,
    requester VARCHAR(50) NOT NULL,
    requested DATETIME NOT NULL,
    group_id INT NOT NULL REFERENCES ticket_groups (group_id),
    assignee_id INT NOT NULL REFERENCES users (user_id),
    priority CHAR(1) NOT NULL,
    last_status INT NOT NULL REFERENCES statuses (status_id)
);

INSERT INTO statuses VALUES (1, 'New'), (2, 'Open'), (3, 'Pending'), (4, 'Solved');
INSERT INTO ticket_groups VALUES (1, 'Support'), (2, 'Billing');
-- Passwords are kept as Crypto.HashPassword hashes (PBKDF2); the seed's are asha123, ravi123, meena123 and kiran123.
INSERT INTO users VALUES
    (1, 'asha', 'ADLH5AIWXQ0LBUolV1jjDKOwCVexqK1NK7uMqRfHL5JmgRCmckvAsgYuthcsIABC1g==', 1),
    (2, 'ravi', 'ACSyOd9/W/i6eTWgP9n2i9x77Fp664V+lJW0hJS/LYXexxc0NbZe9BvteyjEEnxAYQ==', 1),
    (3, 'meena', 'AKLMLFs7xhj894XIVd/rglST7Fy960IgM31/VWbTWaYF8qUwcveGqXmnzjl0A9SqTA==', 2),
    (4, 'kiran', 'AM1odhNXog1pxWOI17y6QkQ/+UQKmqteDQ8k2SP0dHoqr2ZGaOHN+oeq7Tf9QCXyIg==', 2);
INSERT INTO tickets (subject, brand_name, requester, requested, group_id, assignee_id, priority, last_status) VALUES
    ('Login fails on the app', 'Paytm', 'Rahul', NOW(), 1, 1, 'H', 1),
    ('Refund not received', 'Paytm Mall', 'Sneha', NOW() - INTERVAL 2 DAY, 2, 3, 'M', 1),
    ('KYC still pending', 'Paytm', 'Amit', NOW() - INTERVAL 10 DAY, 1, 1, 'M', 2),
    ('Wallet blocked', 'Paytm', 'Priya', NOW() - INTERVAL 3 DAY, 1, 1, 'H', 2),
    ('Card declined', 'Paytm Money', 'Karan', NOW() - INTERVAL 8 DAY, 1, 2, 'L', 2),
    ('Invoice copy wanted', 'Paytm Mall', 'Neha', NOW() - INTERVAL 15 DAY, 2, 3, 'L', 3),
    ('Cashback missing', 'Paytm', 'Vikram', NOW() - INTERVAL 9 DAY, 1, 1, 'L', 3),
    ('UPI limit reached', 'Paytm', 'Pooja', NOW() - INTERVAL 1 DAY, 1, 2, 'M', 1),
    ('Address change', 'Paytm Mall', 'Rohit', NOW() - INTERVAL 20 DAY, 2, 3, 'H', 4),
    ('Password reset', 'Paytm', 'Anjali', NOW() - INTERVAL 5 DAY, 1, 1, 'M', 4),
    ('App crashes on start', 'Paytm', 'Deepak', NOW() - INTERVAL 12 DAY, 2, 2, 'H', 2),
    ('Bill payment failed', 'Paytm', 'Suresh', NOW() - INTERVAL 30 DAY, 1, 1, 'L', 4);
