weatherRecordPage('/api/weather/weather-typhoon-record', record =>
    `<tr><td>${record.code}</td><td>${record.name}</td><td>${weatherTime(record.startTime)}</td>
    <td>${record.items.map(item => `${weatherTime(item.time)}: ${item.lat}, ${item.lon}, ${item.windSpeed} m/s`).join("<br>")}</td></tr>`);
