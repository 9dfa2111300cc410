weatherRecordPage('/api/weather/weather-now-record', record =>
    `<tr><td>${record.location}</td><td>${weatherTime(record.obsTime)}</td><td>${record.temp}</td><td>${record.text}</td></tr>`);
