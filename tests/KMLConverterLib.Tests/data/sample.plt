OziExplorer Track Point File Version 2.1
WGS 84
Altitude is in Feet
Reserved 3
0,2,255,Morning,0,0,2,8421376
2
  48.130000,  11.570000,1,  1673.0,39000.5,01-Jan-07, 12:00:00
 -33.856800, 151.215300,0,  -777,39000.6,01-Jan-07, 12:01:00
