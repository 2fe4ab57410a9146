-- The tables of a .soldetra database that the reports read. Dates are stored as 'yyyy-MM-dd HH:mm:ss'.
CREATE TABLE ProfileTable (
	fDate DATETIME,
	fUserName TEXT,
	fPicturePath TEXT,
	fMeasurementSystem TEXT,
	fSex TEXT,
	fBMI REAL,
	fGrossWeightKg REAL,
	fBodyFatPercentage REAL,
	fHipCm REAL,
	fWaistCm REAL,
	fBodyfatCaliperAboveHipMm REAL,
	fDailyCalories REAL,
	fProteinPercentage REAL,
	fCarbsPercentage REAL,
	fFatPercentage REAL
);

CREATE TABLE WorkoutTable (
	fDate DATETIME,
	fCaloriesBurned REAL
);

CREATE TABLE NutritionTable (
	fDate DATETIME,
	fCalories REAL,
	fTotalCarbohydrates REAL,
	fProtein REAL,
	fTotalFat REAL
);
