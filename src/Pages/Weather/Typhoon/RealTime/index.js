fetch('/api/weather/weather-typhoon-record/active').then(response => response.json()).then(data => data.items.forEach(typhoon => {
    const card = document.getElementById('weather-typhoon').content.cloneNode(true);
    const track = typhoon.items.sort((a, b) => a.time.localeCompare(b.time));
    const latest = track[track.length - 1];
    const time = value => value.replace('T', ' ').substring(0, 16);
    card.querySelector('.weather-typhoon-name').textContent = `${typhoon.code} ${typhoon.name}`;
    card.querySelector('.weather-typhoon-latest').textContent = latest ? `${latest.lat}, ${latest.lon}, ${latest.windSpeed} m/s, ${time(latest.time)}` : '';
    card.querySelector('tbody').innerHTML = track.map(point =>
        `<tr><td>${time(point.time)}</td><td>${point.lat}</td><td>${point.lon}</td><td>${point.windSpeed}</td></tr>`).join('');
    document.getElementById('weather-typhoons').append(card);
}));
