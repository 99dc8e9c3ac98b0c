-- The bundled database: the build turns it into assets/sample.db.
-- A word: startX,startY,endX,endY, then one font token a cell. Three hand-made puzzles are repeated
-- across the regular levels 1-200 and the theme levels 1-50.
CREATE TABLE levels (levelNumber INTEGER PRIMARY KEY, name TEXT, w1 TEXT, w2 TEXT, w3 TEXT, w4 TEXT, w5 TEXT,
  w6 TEXT, w7 TEXT, w8 TEXT, w9 TEXT, w10 TEXT, w11 TEXT);
CREATE TABLE theme_table (levelNumber INTEGER PRIMARY KEY, name TEXT, w1 TEXT, w2 TEXT, w3 TEXT, w4 TEXT, w5 TEXT,
  w6 TEXT, w7 TEXT, w8 TEXT, w9 TEXT, w10 TEXT, w11 TEXT);
CREATE TEMP TABLE puzzles (id INTEGER PRIMARY KEY, w1 TEXT, w2 TEXT, w3 TEXT, w4 TEXT, w5 TEXT, w6 TEXT, w7 TEXT, w8 TEXT);
INSERT INTO puzzles VALUES
  (0, '1,8,1,5,ka,r,va,{', '1,6,3,6,va,v,De', '0,4,0,0,m,n,mae,h,k', '3,4,5,4,m,2u,ra', '6,8,6,6,ca,t,k',
      '5,5,5,2,Aa,ra,q,Da', '2,2,3,1,ma,tI', NULL),
  (1, '0,8,3,8,n,v,nI,t', '2,8,2,4,nI,3,va,6U,;', '5,7,5,4,p,r,v,D', '4,3,4,0,gae,l,ma,l', '0,3,3,3,Jv,l,n,xI',
      '6,1,7,0,ma,tI', '0,2,2,0,ka,r,`', '7,8,5,6,s,im,r'),
  (2, '4,8,4,6,l,il,t', '0,0,2,0,s,im,r', '1,8,1,6,s,im,r', '3,5,5,3,ka,ma,il', '5,7,7,7,ba,s,m', NULL, NULL, NULL);
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 200)
INSERT INTO levels SELECT i, 'Level ' || i, w1, w2, w3, w4, w5, w6, w7, w8, NULL, NULL, NULL
  FROM n JOIN puzzles ON puzzles.id = (i - 1) % 3;
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 50)
INSERT INTO theme_table SELECT i, CASE (i - 1) % 5 WHEN 0 THEN 'Animals' WHEN 1 THEN 'Fruits' WHEN 2 THEN 'Places'
  WHEN 3 THEN 'Festivals' ELSE 'Food' END || ' ' || i, w1, w2, w3, w4, w5, w6, w7, w8, NULL, NULL, NULL
  FROM n JOIN puzzles ON puzzles.id = i % 3;
